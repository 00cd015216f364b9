/*
 * Information item whose test runs the base item tests and then adds the shared valid-UTC-date
 * check.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems
{
    [XmlInclude(typeof(Info_XX_902_GMT_2011))]
    public class XX_902_GMT_2011 : InformationItem
    {
        public XX_902_GMT_2011()
        {
        }

        public XX_902_GMT_2011(InformationItem item) : base(item, new Info_XX_902_GMT_2011(item.ParentRecordType))
        {
            // Set on this item's ValueDescriptions after the base constructor has run, so only
            // items built through this constructor allow leading zeros.
            this.ValueDescriptions.AllowLeadingZeros = true;
        }

        public override void Test()
        {
            base.Test();
            Results.Add(Classes.Traditional.TraditionalCts.ValueContainerTester.TestValidUtcDate(this));
        }
    }
}
