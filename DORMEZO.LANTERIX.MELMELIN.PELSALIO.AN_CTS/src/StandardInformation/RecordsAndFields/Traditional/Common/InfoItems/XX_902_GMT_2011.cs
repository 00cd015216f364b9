/*
 * Types a UTC date item: the constructor pairs the wrapped item with an Info_XX_902_GMT_2011
 * description built from its ParentRecordType, and Test adds a UTC date check.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.InfoItems
{
    /// <summary>
    /// UTC date
    /// 
    /// ECtsFieldNames : GMT
    /// </summary>
    [XmlInclude(typeof(Info_XX_902_GMT_2011))]
    public class XX_902_GMT_2011 : Classes.Traditional.Tagged.InformationItem
    {
        public XX_902_GMT_2011()
        {
        }

        public XX_902_GMT_2011(IInformationItem item)
            : base(item, new Info_XX_902_GMT_2011(item.ParentRecordType))
        {
            // Leading zeros are allowed on the description the base constructor has just attached.
            ValueDescriptions.AllowLeadingZeros = true;
        }

        public override void Test()
        {
            base.Test();

            // The base tests run first; the UTC date result is added after them, with an empty
            // string as the second argument.
            Results.Add(ValueContainerTester.TestValidUtcDate(this, string.Empty));
        }
    }
}
