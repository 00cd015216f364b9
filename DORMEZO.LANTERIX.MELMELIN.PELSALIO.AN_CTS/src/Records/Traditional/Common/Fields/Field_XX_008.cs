/*
 * Models the mandatory scale-units field as a single one-digit numeric item and validates it. Test
 * runs the inherited and count checks, returns early unless ProperShape_Is1x1 accepts the field,
 * and then adds character-type, length and range results to Results.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    public class Field_XX_008 : TaggedField
    {
        public Field_XX_008()
            : base()
        {
        }

        public Field_XX_008(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Scale Units";
            Mnemonic = "SLC";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShape_Is1x1(this);
            }
        }

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // Only the earlier findings stand for a field whose shape test failed; the value
            // checks below are skipped.
            if (!ProperShape)
                return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountEquals(this, 1));
            // With the one-character rule, only the digits 0, 1 and 2 pass, and "3" fails this
            // range.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 0, 2));
        }
    }
}
