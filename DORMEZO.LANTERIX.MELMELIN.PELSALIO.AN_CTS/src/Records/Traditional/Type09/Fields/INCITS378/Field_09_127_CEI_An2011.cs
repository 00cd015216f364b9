/*
 * Wraps a tagged field whose one subfield carries two capture-equipment information items, and
 * checks its layout. The copy constructor sets the field's descriptive metadata and then swaps
 * items 0 and 1 for typed versions, so that later item tests can use them. Test runs the base
 * checks and records a two-items-per-subfield count check. It runs the item tests only when the
 * field is exactly one subfield of two items.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.INCITS378
{
    // ReSharper disable InconsistentNaming
    // ReSharper disable ClassNeverInstantiated.Global
    [XmlInclude(typeof(Info_09_127_CID_2011))]
    [XmlInclude(typeof(Info_09_127_AFS_2011))]
    // ReSharper restore ClassNeverInstantiated.Global
    // ReSharper restore InconsistentNaming
    public class Field_09_127_CEI_An2011 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// Parameterless constructor needed by XmlSerializer; it leaves the metadata and items
        /// unset.
        /// </summary>
        public Field_09_127_CEI_An2011()
        {
        }

        /// <summary>
        /// The body runs after base(baseField), so SubFields is already filled when RefineInfoItems
        /// walks it.
        /// </summary>
        public Field_09_127_CEI_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "M1 Capture Equipment ID";
            Mnemonic = "CEI";
            CondCode = eCondition.Unknown;
            Structure = eFieldStructure.MutipleInformationItems;
            RefineInfoItems();
        }

        #endregion

        /// <summary>
        /// With zero subfields, Count == 1 is false, so the All over an empty list cannot make the
        /// result true.
        /// </summary>
        public override bool ProperShape
        {
            get 
            {
                // 1 subfield, 2 information items
                return SubFields.Count == 1 && SubFields.All(sf => sf.InformationItems.Count == 2);
            }
        }

        /// <summary>
        /// Replaces each present item in place with a wrapper built from the original item plus a
        /// typed description: position 0 gets AFS and position 1 gets CID. A position whose tag is
        /// absent is left as it was, so in a one-item subfield only item 0 is wrapped.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField subField in SubFields)
            {
                if (subField.InfoItemTagPresent(0))
                {
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
                                                                       new Info_09_127_AFS_2011());
                }

                if (subField.InfoItemTagPresent(1))
                {
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],
                                                                       new Info_09_127_CID_2011());
                }
            }
        }

        public override void Test()
        {
            base.Test();

            // I.2
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);

            // I.3
            if (!ProperShape)
                return;

            // Reached only for one subfield of two items; for two subfields the count result above
            // is kept but the item tests are skipped.
            TestInfoItems();
        }
    }
}
