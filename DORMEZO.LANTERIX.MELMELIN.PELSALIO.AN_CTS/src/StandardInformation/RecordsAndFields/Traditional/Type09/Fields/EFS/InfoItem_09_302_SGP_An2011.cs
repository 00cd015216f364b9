/*
 * Wraps an information item as SGP with the 2011 SGP value description and tests it the same way
 * as the ROP item. Test runs the base tests, then a comma-and-dash polygon format check with
 * argument 3 whose result is stored, and then the vertex uniqueness check. The two classes share
 * no base beyond InformationItem, so changing one's tests does not change the other's.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    //----------------------------------------------------------------------------
    //              Information Item  INFORMATION CLASS  NBITestObjectModel
    //----------------------------------------------------------------------------
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_302_SGP_2011))]
    public class InfoItem_09_302_SGP_An2011 :
        Classes.Traditional.Tagged.InformationItem
    {

        #region Construction

        /// <summary>
        /// Parameterless constructor for XmlSerializer. It sets no value description.
        /// </summary>
        public InfoItem_09_302_SGP_An2011()
        {
        }

        public InfoItem_09_302_SGP_An2011(IInformationItem baseInfoItem)
            : base(baseInfoItem)
        {
            // Set after the base copy, so the copied item carries the SGP description.
            this.SetValueDescriptions(new Info_09_302_SGP_2011());
        }

        #endregion

        #region Tests

        public override void Test()
        {
            base.Test();
            // The result is stored before the vertex check runs.
            base.Results.Add(this.ValueTest());
            this.VerticesUnique();
        }

        #region ValueTest

        /// <summary>
        /// value tests.  </summary>
        public Result ValueTest()
        {
            // Same format rule and argument 3 as the ROP item.
            return ValueContainerTester.TestPolygonFormatCommaAndDash(this, 3);
        }

        #endregion

        /// <summary>
        /// Any result is handled inside ValueContainerTester. Nothing is added to Results here.
        /// </summary>
        public void VerticesUnique()
        {
            ValueContainerTester.TestType9VerticesUnique(this);
        }
        #endregion
    }
}
