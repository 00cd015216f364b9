/*
 * A value-tagged field marked as deprecated, tested only for its deprecated status.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    using Classes.Traditional.Tagged;
    using Classes.Traditional.TraditionalCts;
    using Tests;

    public class DeprecatedValueField : ValueTaggedField
    {
        public DeprecatedValueField()
        {
        }

        //For manual generation
        public DeprecatedValueField(TaggedField baseField, 
            StandardInformation.ValueDescriptions.ValueDescriptions valueDescriptions)
            : base(baseField, valueDescriptions)
        {
        }

        public override void Test()
        {
            ValueContainerTests t = ValueContainerTester;
            // base.Test is not called, so no value checks run. Only the value-container tester's
            // deprecation result is added.
            Results.Add(t.DeprecatedConstruct(this));
        }
    }
}
