/*
 * Turns a generic tagged field into the mandatory CBI field of a Type-9 record. The copy
 * constructor sets the field's description, mnemonic, condition and structure, then attaches a
 * value description to each of its first three information items. Test runs the base checks and a
 * per-subfield check for three items. It tests the individual items only when ProperShape holds,
 * so a field of the wrong shape gets count results but no item results. The parameterless
 * constructor sets none of this and leaves the items unwrapped.
 */
using System;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.INCITS378
{
    /// <summary>
    /// Each type listed here is one that RefineInfoItems places into an information item, so
    /// XmlSerializer can write and read it where only the base type is declared.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_126_CPI_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_126_CFO_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_126_CFT_2011))]
    public class Field_09_126_CBI_An2011 : TaggedField
    {
        /// <summary>
        /// Empty constructor for xml serialization...
        /// </summary>
        public Field_09_126_CBI_An2011() { }

        /// <summary>
        /// Copy constructor for creating polymorphic instance of this object
        /// </summary>
        /// <param name="baseField">Object from which to create polymorphic instance</param>
        public Field_09_126_CBI_An2011(TaggedField baseField) : base(baseField)
        {
            this.ContentDescription = "M1 CBEFF Information";
            this.Mnemonic = "CBI";
            this.CondCode = eCondition.Mandatory;
            this.Structure = eFieldStructure.MutipleInformationItems;

            // Runs last, after the base constructor has supplied the subfields, so the wrappers
            // are in place before any call to Test.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // True only for exactly one subfield holding exactly three items; two subfields of
                // three items each, or one subfield of two items, both give false.
                return this.SubFields.Count == 1 && this.SubFields.ToList().All(sf => sf.InformationItems.Count == 3);
            }
        }


        /// <summary>
        /// Determines if CTS content exists pertaining to this field object
        /// </summary>
        public override void Test()
        {
            base.Test();

            //sub-field restrictions
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 3);

            // if a bin is not a proper type/subtype
            if (!ProperShape)
                return;

            //test information items
            this.TestInfoItems();
        }

        /// <summary>
        /// Index 0 gets CFO, 1 gets CFT and 2 gets CPI, in a different order from the XmlInclude
        /// list. An index is wrapped only when InfoItemTagPresent reports it, so absent items are
        /// skipped and any item past index 2 is left as it is.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (var subField in this.SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_09_126_CFO_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_09_126_CFT_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2], new Info_09_126_CPI_2011());

            }
        }
    }
}
