/*
 * Mirrors DeprecatedValueField, but its Test step hands the field to the tester's LegacyConstruct
 * check instead, adding that outcome to Results.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional
{
    public class LegacyValueField : ValueTaggedField
    {
        public LegacyValueField()
            : base()
        { }

        /// <summary>
        /// Pairs an existing tagged field with its value descriptions, passing both unchanged to
        /// the ValueTaggedField base constructor.
        /// </summary>
        public LegacyValueField(
            TaggedField baseField,
            ValueDescriptions desc)
            : base(baseField, desc)
        { }

        public override void Test()
        {
            ValueContainerTests tester = TraditionalCts.ValueContainerTester;
            Results.Add(tester.LegacyConstruct(this));
        }
    }
}
