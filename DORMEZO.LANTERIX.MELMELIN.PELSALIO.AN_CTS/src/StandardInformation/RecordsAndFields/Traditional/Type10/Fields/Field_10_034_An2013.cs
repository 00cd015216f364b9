/*
 * Checks a single-value field whose value is described by ICDR_2013. Test adds a date-offset check
 * after the base value tests. Neither constructor sets anything beyond what ValueTaggedField does.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{
    [XmlInclude(typeof (Info_10_034_ICDR_2013))]
    public class Field_10_034_An2013 : ValueTaggedField
    {
        #region Construction

        public Field_10_034_An2013()
        {
        }

        public Field_10_034_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        #endregion Construction

        #region Overrides of ValueTaggedField

        /// <summary>
        /// Each read builds a new description object. Callers that compare by reference will
        /// therefore never see the same instance twice.
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_10_034_ICDR_2013(); }
        }

        #endregion Overrides of ValueTaggedField

        #region Overrides of Field

        public override void Test()
        {
            base.Test();
            // Runs after base.Test, so its result follows the base results in Results.
            Results.Add(ValueContainerTester.TestValidDateOffset(this));
        }

        #endregion Overrides of Field
    }
}
