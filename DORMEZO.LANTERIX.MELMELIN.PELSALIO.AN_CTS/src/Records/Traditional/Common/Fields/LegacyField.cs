/*
 * A tagged field marked as legacy. It runs the base tests and then adds a legacy-status result.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    using Classes.Traditional.Tagged;
    using Classes.Traditional.TraditionalCts;

    public class LegacyField : TaggedField
    {
        public LegacyField()
        {
        }

        //For manual gen
        public LegacyField(TaggedField baseField, string mnem)
            : base(baseField)
        {
            Mnemonic = mnem;
        }

        public override void Test()
        {
            base.Test();
            // The legacy result is added after the base results.
            Results.Add(FieldLevelTester.LegacyField(this));
        }
    }
}
