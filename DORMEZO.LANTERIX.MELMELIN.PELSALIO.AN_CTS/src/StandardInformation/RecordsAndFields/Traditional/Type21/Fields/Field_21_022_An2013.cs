/*
 * Handles a single-value field whose value is described by Info_21_022_ICDR_2013. Test runs the
 * inherited value checks and then adds a date-offset validation result.
 */
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type21;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type21.Fields
{
    [System.Xml.Serialization.XmlInclude(typeof(Info_21_022_ICDR_2013))]
    public class Field_21_022_An2013 : Classes.Traditional.Tagged.ValueTaggedField
    {
        public Field_21_022_An2013()
        {
        }

        public Field_21_022_An2013(TaggedField baseField) : base(baseField)
        {
        }

        /// <summary>
        /// Each read of this property returns a new description instance.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => new Info_21_022_ICDR_2013();

        public override void Test()
        {
            base.Test();
            Results.Add(ValueContainerTester.TestValidDateOffset(this));
        }
    }
}
