/*
 * Labels the M1 scale units field and adds one check: after the inherited tests, Test requires a
 * value from 0 to 2 inclusive. Unlike the common scale-units field, it sets no structure, has no
 * shape gate and runs no count or length test.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.INCITS378
{
    public class Field_09_130 : TaggedField
    {
        public Field_09_130()
            : base()
        {
        }

        public Field_09_130(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "M1 Scale Units";
            Mnemonic = "SLC";
            CondCode = eCondition.Unknown;
        }

        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 0, 2));
        }
    }
}
