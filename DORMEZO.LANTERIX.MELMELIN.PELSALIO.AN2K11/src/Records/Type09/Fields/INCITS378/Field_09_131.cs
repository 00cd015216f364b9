/*
 * Gives a generic parsed field the name M1 Transmitted Horizontal Pixel Scale in Type 9 records.
 * Its test run adds one value range check after the base checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.INCITS378
{
    public class Field_09_131 : Field
    {
        public Field_09_131() { }
        public Field_09_131(Field baseField)
            : base(baseField)
        {
            Name = "M1 Transmitted Horizontal Pixel Scale";
            Abbreviation = "THPS";
            Condition = eCondition.Unknown;
        }
        public override void Test()
        {
            base.Test();
            // The value must lie between 0 and 99999 inclusive, so 99999 passes and 100000 fails.
            // The result goes into this field's Results list after the base results.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 0, 99999));
        }
    }
}
