/*
 * Information item for a UTC timestamp value: it is built with its own value description from the
 * parent record type, and its test runs the base item tests before adding the value-container
 * tester's valid-UTC-date result.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems
{
    [XmlInclude(typeof(Info_XX_998_UTE_2011))]
    public class XX_998_UTE_2011 : InformationItem
    {
        public XX_998_UTE_2011()
        {
        }

        public XX_998_UTE_2011(InformationItem item) : base(item, new Info_XX_998_UTE_2011(item.ParentRecordType))
        {
        }

        public override void Test()
        {
            base.Test();
            // Appended after base.Test, so the base results stay ahead of the date result in
            // Results.
            Results.Add(Classes.Traditional.TraditionalCts.ValueContainerTester.TestValidUtcDate(this));
        }
    }
}
