/*
 * Checks one Type-9 information item whose value must be a polygon written with commas and dashes.
 * Test runs the parent checks and records the format result. It then runs the vertex-uniqueness
 * check, and both checks are handed off to ValueContainerTester.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    using System.Xml.Serialization;
    using AN_CTS.Classes.Traditional.Tagged;
    using AN_CTS.Classes.Traditional.TraditionalCts;
    using AN_CTS.StandardInformation.ValueDescriptions;
    using AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
    using AN_CTS.Tests;
    using Library.Classes;
    using Library.Enumerations;

    [XmlInclude(typeof (Info_09_357_LQP_2011))]
    public class InfoItem_09_357_LQP_An2011 : InformationItem
    {
        public InfoItem_09_357_LQP_An2011()
        {
        }

        /// <summary>
        /// The Info_09_357_LQP_2011 instance becomes the item's value description in the base
        /// class.
        /// </summary>
        public InfoItem_09_357_LQP_An2011(InformationItem baseInfoItem)
            : base(baseInfoItem, new Info_09_357_LQP_2011())
        {
        }

        public override ValueDescriptions ValueDescriptions
        {
            // Each read builds a new description instance.
            get { return new Info_09_357_LQP_2011(); }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(ValueTest());
            VerticesUnique();
        }

        public Result ValueTest()
        {
            // Uses the same tester and the same argument 3 as the other polygon items.
            return ValueContainerTester.TestPolygonFormatCommaAndDash(this, 3);
        }

        public void VerticesUnique()
        {
            // Only the format result is added to Results here, not this call.
            ValueContainerTester.TestType9VerticesUnique(this);
        }
    }
}
