/*
 * Wraps one value of the ridge-path field and binds it to its value description when it is built.
 * Test runs the base value checks, records the polygon-format result and then runs the
 * vertex-uniqueness helper.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof(Info_09_373_RPS_2011))]
    public class SubField_09_373_RPS_An2011 : ValueSubField
    {
        public SubField_09_373_RPS_An2011() { }

        public SubField_09_373_RPS_An2011(SubField baseInfoItem, uint idx)
            : base(baseInfoItem, idx)
        {
            // Assigned after the base copy; the 2013 subclass overwrites this value in its own
            // constructor.
            ValueDescriptions = new Info_09_373_RPS_2011();
        }

        #region ICheck Members

        public override void Test()
        {
            base.Test();
            // ValueTest only returns its Result, and it is Test that records it.
            Results.Add(ValueTest());
            VerticesUnique();
        }

        public Result ValueTest()
        {
            return ValueContainerTester.TestPolygonFormatCommaAndDash(this, 2, "");
        }

        public void VerticesUnique()
        {
            // Returns nothing; any outcome is left to the helper, which receives this subfield.
            ValueContainerTester.TestType9VerticesUnique(this);
        }

        #endregion
    }
}
