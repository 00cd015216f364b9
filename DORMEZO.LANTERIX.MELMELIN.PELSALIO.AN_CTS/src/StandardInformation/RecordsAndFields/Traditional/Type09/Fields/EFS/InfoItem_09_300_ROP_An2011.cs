/*
 * Wraps an information item as ROP, gives it the 2011 ROP value description, and tests it in two
 * steps. First its value must pass the comma-and-dash polygon format check with 3 as the argument.
 * Then its vertices are checked for uniqueness. The format result is added to Results here, while
 * the vertex check is left entirely to ValueContainerTester.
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
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_300_ROP_2011))]
    public class InfoItem_09_300_ROP_An2011 :
        Classes.Traditional.Tagged.InformationItem
    {

        #region Construction

        /// <summary>
        /// Parameterless constructor for XmlSerializer. It sets no value description.
        /// </summary>
        public InfoItem_09_300_ROP_An2011()
        {
        }

        /// <summary>
        /// The base copy runs first and then the value description is set. A derived constructor's
        /// body runs after this one.
        /// </summary>
        public InfoItem_09_300_ROP_An2011(IInformationItem baseInfoItem)
            : base(baseInfoItem)
        {
            this.SetValueDescriptions(new Info_09_300_ROP_2011());
        }

        #endregion

        #region Tests

        public override void Test()
        {
            base.Test();
            // The format check runs before the vertex check, after the base tests.
            base.Results.Add(this.ValueTest());
            this.VerticesUnique();
        }

        #region ValueTest

        /// <summary>
        /// value tests.  </summary>
        public Result ValueTest()
        {
            // The same argument 3 is used by the SGP item's format check.
            return ValueContainerTester.TestPolygonFormatCommaAndDash(this, 3);
        }

        #endregion

        /// <summary>
        /// Public, so it can be called apart from Test.
        /// </summary>
        public void VerticesUnique()
        {
            ValueContainerTester.TestType9VerticesUnique(this);
        }
        #endregion
    }
}
