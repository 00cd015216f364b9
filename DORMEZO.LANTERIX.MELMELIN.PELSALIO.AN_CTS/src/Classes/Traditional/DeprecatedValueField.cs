/*
 * Makes a value-tagged field whose Test step passes the field itself to the shared value-container
 * tester's DeprecatedConstruct check and adds the returned result to Results.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional
{
    public class DeprecatedValueField : ValueTaggedField
    {
        public DeprecatedValueField()
            : base()
        { }

        /// <summary>
        /// Wraps an existing tagged field together with its value descriptions; both go unchanged
        /// to the ValueTaggedField base constructor.
        /// </summary>
        public DeprecatedValueField(
            TaggedField baseField,
            ValueDescriptions valueDescriptions)
            : base(baseField, valueDescriptions)
        { }

        public override void Test()
        {
            ValueContainerTests tester = TraditionalCts.ValueContainerTester;
            Results.Add(tester.DeprecatedConstruct(this));
        }
    }
}
