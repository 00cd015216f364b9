/*
 * Defines the 2011 DIS field of a Type 09 record, following the same pattern as the CPR field. The
 * TaggedField constructor sets the description, mnemonic, mandatory condition and structure, then
 * refines the items. Test refines again, runs the inherited and count tests, and runs item-level
 * tests only when ProperShape holds. Here each sub-field holds three items, and the refinement is
 * private, so subclasses cannot replace this mapping.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof(InfoItem_09_324_DFP_An2011))]
    [XmlInclude(typeof(Info_09_324_DFC_2011))]
    [XmlInclude(typeof(Info_09_324_DIT_2011))]
    public class Field_09_324_DIS_An2011 : TaggedField
    {
        /// <summary>
        /// Leaves the description fields unset and refines nothing; Test still refines before
        /// testing.
        /// </summary>
        public Field_09_324_DIS_An2011() { ; }

        public Field_09_324_DIS_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "EFS Distinctive Features";
            Mnemonic           = "DIS";
            CondCode           = eCondition.Mandatory;
            Structure          = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        /// <summary>
        /// Requires exactly 3 items per sub-field, as the count test does.
        /// </summary>
        public override bool ProperShape
        {
            get { return SubFields.Count >= 1 && SubFields.Count <= 99 && SubFields.ToList().All(sf => sf.InformationItems.Count == 3); }
        }

        public override void Test()
        {
            RefineInfoItems();
            base.Test();
            // The accepted range is 1 to 99 sub-fields, the same bounds that ProperShape uses.
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 99));
            // Three items per sub-field, of which items 2 and 3 are optional.
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 3, new List<uint> { 2, 3 });
            if (!ProperShape) return;
            TestInfoItems();
        }

        /// <summary>
        /// Positions 0 and 2 pair the existing item with the DIT and DFC descriptions. Position 1
        /// is instead replaced by an InfoItem_09_324_DFP_An2011 built from the existing item alone,
        /// a dedicated item type rather than a description pairing.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField subField in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_09_324_DIT_2011());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] = new InfoItem_09_324_DFP_An2011(subField.InformationItems[1]);

                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2], new Info_09_324_DFC_2011());
            }
        }
    }
}
