/*
 * A tagged field marked as deprecated, whose test reports only that it is deprecated.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    public class DeprecatedField : TaggedField
    {
        public DeprecatedField()
        {}

        //For manual generation
        public DeprecatedField(TaggedField baseField, string mnem)
            : base(baseField)
        {
            Mnemonic = mnem;
        }
        public override void Test()
        {
            // base.Test is not called, so the deprecation result is the only one this field adds.
            Results.Add(FieldLevelTester.DeprecatedField(this));
        }
    }
}
