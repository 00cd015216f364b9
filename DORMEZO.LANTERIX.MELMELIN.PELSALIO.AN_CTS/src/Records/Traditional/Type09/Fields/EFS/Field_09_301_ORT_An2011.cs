/*
 * Adapts a generic tagged field into an optional field of two information items. The constructor
 * copies the base field, sets its description, mnemonic, structure and condition, and then
 * attaches value descriptions to the items by position. Test first runs the base and item-count
 * checks. It runs the per-item tests only when the field has its expected shape.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueDescriptions;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    public class Field_09_301_ORT_An2011 : TaggedField
    {
        public Field_09_301_ORT_An2011()
            : base()
        {
        }

        public Field_09_301_ORT_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "EFS Orientation";
            Mnemonic = "ORT";
            Structure = eFieldStructure.MutipleInformationItems;
            CondCode = eCondition.Optional;
            // Runs in the constructor body after base(baseField), so it rewrites whatever
            // SubFields the base constructor left.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            // One subfield with two items gives true; a lone item or a second subfield gives
            // false.
            get { return SubFields.Count == 1 && SubFields[0].InformationItems.Count == 2; }
        }

        /// <summary>
        /// Assigns appropriate ValueDescription to designated InformationItems if they are present.
        /// </summary>
        private void RefineInfoItems()
        {
            // Every subfield is refined, not just the first. A position is replaced only when
            // InfoItemTagPresent reports it, so a missing second item is left alone. Position 0
            // gets Info_09_301_EOD_2011 and position 1 gets Info_09_301_EUC_2011.
            foreach (SubField subfield in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 0))
                    subfield.InformationItems[0] = new InformationItem(subfield.InformationItems[0],
                        new Info_09_301_EOD_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 1))
                    subfield.InformationItems[1] = new InformationItem(subfield.InformationItems[1],
                        new Info_09_301_EUC_2011());
            }
        }

        public override void Test()
        {
            base.Test();
            // Asks the subfield tester to check item counts across all subfields, with the
            // arguments 2, {2} and 0.
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 2, new List<uint> {2}, 0);

            // A misshapen field still gets the count results above but skips item-level testing.
            if (!ProperShape)
                return;

            TestInfoItems();
        }
    }
}
