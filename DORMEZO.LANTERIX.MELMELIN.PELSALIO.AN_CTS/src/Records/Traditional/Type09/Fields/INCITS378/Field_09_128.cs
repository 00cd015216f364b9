/*
 * Gives a parsed tagged field its labels and an unknown condition. Test keeps the base checks and
 * adds a check that the value lies in a fixed inclusive range.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.INCITS378
{
    public class Field_09_128 : TaggedField
    {
        public Field_09_128()
        {
        }

        public Field_09_128(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "M1 Horizontal Line Length";
            Mnemonic = "HLL";
            CondCode = eCondition.Unknown;
        }

        public override void Test()
        {
            base.Test();
            // The bounds are inclusive, so 10 and 99999 pass while 9 fails.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 10, 99999, false));
        }
    }
}
