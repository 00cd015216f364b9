/*
 * Describes a mandatory field that should be one subfield holding two information items, with a
 * format-type description at position 0 and a second description at position 1. The constructor
 * copies the parsed base field, sets the metadata and binds those descriptions. Test re-binds them
 * before running the inherited checks, the item-count check and the per-item tests.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type21;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

#nullable enable
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type21.Fields
{
    [System.Xml.Serialization.XmlInclude(typeof(Info_21_015_FTY_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_21_015_DEI_2011))]
    public class Field_21_015_An2011 : TaggedField
    {
        public Field_21_015_An2011()
        {
        }

        public Field_21_015_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Associated Context Format";
            Mnemonic = "AFT";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.MutipleInformationItems;
            RefineInfoItems();
        }

        /// <summary>
        /// This shape is stricter than the repeating-set fields: exactly one subfield with exactly
        /// two items, so two subfields or a lone item give false.
        /// </summary>
        public override bool ProperShape => SubFields.Count == 1 && SubFields.ToList().All(sf => (sf.InformationItems.Count) == 2);

        public override void Test()
        {
            RefineInfoItems();
            base.Test();
            // Checks every subfield's item count against 2, passing along a list that holds the
            // value 2.
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 2, new List<uint> {2});
            TestInfoItems();
        }

        private void RefineInfoItems()
        {
            foreach (var subField in SubFields.ToList())
            {
                // Each position is rewrapped only when InfoItemTagPresent returns true for that
                // index, so missing items are left untouched.
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0)) subField.InformationItems[0] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[0], new Info_21_015_FTY_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1)) subField.InformationItems[1] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[1], new Info_21_015_DEI_2011());
            }
        }
    }
}
