/*
 * Checks one Type-9 information item whose value must be a valid UTC date. The constructor
 * attaches its description object. Test runs the parent checks first and then adds one result from
 * the shared date tester.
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

    [XmlInclude(typeof (Info_09_350_EMT_2011))]
    public class InfoItem_09_350_EMT_An2011 : InformationItem
    {
        public InfoItem_09_350_EMT_An2011()
        {
        }

        /// <summary>
        /// The description passed to the base constructor supplies the item's value rules.
        /// </summary>
        public InfoItem_09_350_EMT_An2011(InformationItem baseInfoItem)
            : base(baseInfoItem, new Info_09_350_EMT_2011())
        {
        }

        public override ValueDescriptions ValueDescriptions
        {
            // Each read returns a new description instance.
            get { return new Info_09_350_EMT_2011(); }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(ValueTest());
        }

        public Result ValueTest()
        {
            // All parsing and the pass/fail decision happen inside ValueContainerTester.
            return ValueContainerTester.TestValidUtcDate(this);
        }
    }
}
