/*
 * Checks a single-value field whose value description comes from Info_20_022_ICDR_2013, adding a
 * date-offset validity result after the base tests.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type20;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type20.Fields
{
    [XmlInclude(typeof(Info_20_022_ICDR_2013))]
    public class Field_20_022_An2013 : ValueTaggedField
    {
        public Field_20_022_An2013() { }

        public Field_20_022_An2013(TaggedField baseField)
            : base(baseField)
        { }

        public override ValueDescriptions ValueDescriptions
        {
            // Returns a new description object on each read rather than a cached one.
            get{ return new Info_20_022_ICDR_2013(); }
        }

        public override void Test()
        {
            base.Test();
            // Added after base.Test, so the date-offset result follows the base results in
            // Results.
            Results.Add(ValueContainerTester.TestValidDateOffset(this));
        }
    }
}
