/*
 * Describes a field whose copying constructor sets its name, abbreviation and condition, and whose
 * Test runs the base checks before adding one value range check to Results.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type16.Fields
{
    public class Field_16_012 : Field
    {
        public Field_16_012()
        {
        }

        public Field_16_012(Field baseField)
            : base(baseField)
        {
            Name = "Bits Per Pixel";
            Abbreviation = "BPX";
            Condition = eCondition.Unknown;
        }

        public override void Test()
        {
            // Base results are added first, so the range result always follows them in Results.
            base.Test();
            // Accepts 8 through 99 inclusive. For example, 1 and 100 fail, while 8 passes.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 8, 99, false));
        }
    }
}
