/*
 * Tagged field carrying a single value described by a ValueDescriptions object; its only extra
 * behaviour is a test that hands the whole field to the shared value-container tester's
 * LegacyConstruct check.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TaggedTest;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    public class LegacyValueField : ValueTaggedField
    {
        public LegacyValueField()
        {
        }

        public LegacyValueField(TaggedField baseField, ValueDescriptions desc) : base(baseField, desc)
        {
        }

        public override void Test()
        {
            var tester = Classes.Traditional.TraditionalCts.ValueContainerTester;
            // One result is appended per Test call, so calling Test again adds another entry
            // rather than replacing the first.
            Results.Add(tester.LegacyConstruct(this));
        }
    }
}
