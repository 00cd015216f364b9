/*
 * Wraps an information item with the DLC description and adds a local date check to the inherited
 * validation.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.InfoItems
{
    [XmlInclude(typeof(Info_18_006_DLC_2011))]
    public class InfoItem_18_006_DLC_An2011 : InformationItem
    {
        public InfoItem_18_006_DLC_An2011()
        {
        }

        public InfoItem_18_006_DLC_An2011(InformationItem baseInfoItem)
            : base(baseInfoItem, new Info_18_006_DLC_2011())
        {
        }

        /// <summary>
        /// Returns a new description object on every read, so two reads are never the same
        /// instance.
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_18_006_DLC_2011(); }
        }

        /// <summary>
        /// Base results are added first and the date result is appended last.
        /// </summary>
        public override void Test()
        {
            base.Test();
            Results.Add(TestDate());
        }

        /// <summary>
        /// Virtual so a subclass can replace the local date check while Test still appends whatever
        /// result it returns.
        /// </summary>
        protected virtual Result TestDate()
        {
            return ValueContainerTester.TestValidLocalDate(this, "");
        }
    }
}
