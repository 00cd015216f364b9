/*
 * Validates a mandatory single-item field that must be a two-digit number from the set 10, 11, 28
 * and 29. Each content check is recorded only when the field is one by one.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type15.Fields
{
    public class Field_15_003 : TaggedField
    {
        public Field_15_003()
        {
        }

        public Field_15_003(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Impression Type";
            Mnemonic = "IMP";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShape_Is1x1(this); }
        }

        public override void Test()
        {
            base.Test();

            FieldLevelTests.SingleInfoItemFieldCounts(this);

            if (!ProperShape) return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric)); //09
            Results.Add(FieldLevelTests.CharCountEquals(this, 2)); //10

            // The set is a local array passed to ValueMemberOf. For example, "28" passes all three
            // checks, "12" fails only membership, and "5" fails the exact-length check.
            uint[] table19 = {10, 11, 28, 29};
            Results.Add(FieldLevelTests.ValueMemberOf(this, table19)); //11 per table19
        }
    }
}
