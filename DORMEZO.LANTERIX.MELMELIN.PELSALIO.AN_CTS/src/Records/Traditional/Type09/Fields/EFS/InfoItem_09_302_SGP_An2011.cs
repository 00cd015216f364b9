/*
 * Represents an information item holding a polygon of vertices. It attaches its value descriptions
 * at construction, and its Test checks both the value's format and the uniqueness of its vertices.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof(Info_09_302_SGP_2011))]
    public class InfoItem_09_302_SGP_An2011 : InformationItem
    {
        public InfoItem_09_302_SGP_An2011() { }
        public InfoItem_09_302_SGP_An2011(InformationItem baseInfoItem) : base(baseInfoItem)
        {
            // Subclass constructors run after this one, so a subclass that calls
            // SetValueDescriptions again overrides these descriptions.
            SetValueDescriptions(new Info_09_302_SGP_2011());
        }

        public override void Test()
        {
            base.Test();
            // The format result is recorded in Results first, and the vertex-uniqueness check runs
            // after it.
            Results.Add(ValueTest());
            VerticesUnique();
        }

        public Result ValueTest()
        {
            // Checks the polygon's comma-and-dash format, passing 3 as the numeric argument, and
            // returns the result for Test to record.
            return ValueContainerTester.TestPolygonFormatCommaAndDash(this, 3, "");
        }

        public void VerticesUnique()
        {
            ValueContainerTester.TestType9VerticesUnique(this);
        }
    }
}
