/*
 * Describes field 11.009 as a single-value field whose value must pass a local date-time check in
 * addition to the inherited tests. Its value description comes from the RCD type, built anew on
 * each read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields
{
    [System.Xml.Serialization.XmlInclude(typeof(Info_11_009_RCD_2013))]
    public class Field_11_009_An2013 : ValueTaggedField // 11.009
    {
        public Field_11_009_An2013()
        {
        }

        public Field_11_009_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        /// <summary>
        /// Each read returns a new description object, so callers cannot share state through it.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => new Info_11_009_RCD_2013();

        public override void Test()
        {
            base.Test();
            Results.Add(TestDate());
        } // Test

        /// <summary>
        /// The method is virtual, so a subclass can replace the date check without overriding Test.
        /// </summary>
        protected virtual Result TestDate()
        {
            return ValueContainerTester.TestValidLocalDateTime(this, "");
        } // TestDate
    } // Field_11_009_An2013
} // namespace
