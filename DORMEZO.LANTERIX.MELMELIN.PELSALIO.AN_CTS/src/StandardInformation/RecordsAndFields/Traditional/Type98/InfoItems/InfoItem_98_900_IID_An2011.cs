/*
 * Tests an information item whose value checks end in an informational message rather than a pass
 * or fail; the item's value descriptions come from Info_98_900_IID_2011, and Test appends the
 * value result after the base tests.
 */
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
#region

using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type98;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type98.InfoItems
{
    /// <summary>
    /// Registers Info_98_900_IID_2011 with XmlSerializer so that it is recognized during
    /// serialization.
    /// </summary>
    [XmlInclude(typeof (Info_98_900_IID_2011))]
    public class InfoItem_98_900_IID_An2011 : InformationItem
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to deserialize this item.
        /// </summary>
        public InfoItem_98_900_IID_An2011()
        {
        }

        public InfoItem_98_900_IID_An2011(IInformationItem baseInfoItem)
            : base(baseInfoItem, new Info_98_900_IID_2011())
        {
        }

        public override ValueDescriptions ValueDescriptions
        {
            // Each read builds a new instance.
            get { return new Info_98_900_IID_2011(); }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(ValueTest());
        }

        public Result ValueTest()
        {
            Result result = TestValue();
            // Overwrites whatever outcome TestValue produced, so this item is reported as a
            // message.
            result.Results = eResult.Message;
            result.Message =
                "The value is dependent upon ANSI/ADA Standard No. 1077, which was under development at the time this test was written.";
            return result;
        }
    }
}
