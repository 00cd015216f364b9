/*
 * Gives a parsed tagged field its labels and an unknown condition. Test keeps the base checks and
 * adds a check that the value lies in an inclusive range.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type20.Fields
{
    public class Field_20_017 : TaggedField
    {
        public Field_20_017()
        {
        }

        public Field_20_017(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Scanned Horizontal Pixel Scale";
            Mnemonic = "SHPS";
            CondCode = eCondition.Unknown;
        }

        public override void Test()
        {
            base.Test();
            // The bounds are inclusive, so 1 and 99999 pass while 0 and 100000 fail.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 99999, false));
        }
    }
}
