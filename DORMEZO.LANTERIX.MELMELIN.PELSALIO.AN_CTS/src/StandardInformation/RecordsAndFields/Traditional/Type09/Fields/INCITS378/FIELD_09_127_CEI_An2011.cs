/*
 * Turns a generic tagged field into the optional CEI field of a Type-9 record. The copy
 * constructor sets its description, mnemonic, condition and structure, then wraps its two
 * information items with value descriptions. Test runs the base checks and a per-subfield check
 * for two items. It goes on to test the items only when ProperShape confirms a single subfield of
 * two items, so the count checks always report but item checks may not.
 */
using System;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.INCITS378
{
    /// <summary>
    /// Registers the two value-description types that RefineInfoItems assigns, so XmlSerializer can
    /// handle them as derived types.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_127_CID_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_127_AFS_2011))]
    public class Field_09_127_CEI_An2011 : TaggedField
    {
        /// <summary>
        /// Empty constructor for xml serialization...
        /// </summary>
        public Field_09_127_CEI_An2011() { }

        /// <summary>
        /// Copy constructor for creating polymorphic instance of this object...
        /// </summary>
        /// <param name="baseField">Object from which to create polymorphic instance</param>
        public Field_09_127_CEI_An2011(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "M1 Capture Equipment ID";
            this.Mnemonic = "CEI";
            this.CondCode = eCondition.Optional;
            this.Structure = eFieldStructure.MutipleInformationItems;

            // Called after the properties are set, so the wrappers exist before Test runs; it
            // works only on the subfields the base constructor supplied.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // One subfield with three items fails this, so the early return in Test skips item
                // testing even though the two-item count check has already run.
                return this.SubFields.Count == 1 && this.SubFields.ToList().All(sf => sf.InformationItems.Count == 2);
            }
        }

        /// <summary>
        /// Determines if CTS content exists pertaining to this field object
        /// </summary>
        public override void Test()
        {
            // The base checks run first, whatever the shape of the field.
            base.Test();

            //sub-field restrictions
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);

            // if a bin is not a proper type/subtype
            if (!ProperShape)
                return;

            //test information items
            this.TestInfoItems();
        }

        /// <summary>
        /// AFS goes on index 0 and CID on index 1, the reverse of the XmlInclude list. Each index
        /// is wrapped only when its tag is present, so a subfield with one item gets only the AFS
        /// wrapper.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (var subField in this.SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] = new InformationItem
                                                                                                (
                                                                                                subField.InformationItems[0],
                                                                                                new Info_09_127_AFS_2011()
                                                                                                );
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] = new InformationItem
                                                                                                (
                                                                                                subField.InformationItems[1],
                                                                                                new Info_09_127_CID_2011()
                                                                                                );
            }

        }
    }
}
