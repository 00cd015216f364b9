/*
 * Types the position-0 item of Field_XX_998_An2011: it pairs the wrapped item with an
 * Info_XX_998_UTE_2011 description built from the item's ParentRecordType, and its tests add a UTC
 * date check.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.InfoItems
{
    /// <summary>
    /// UTC date
    /// 
    /// ECtsFieldNames : UTE
    /// Condition : Optional
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_998_UTE_2011))]
    public class XX_998_UTE_2011 : Classes.Traditional.Tagged.InformationItem
    {
        public XX_998_UTE_2011()
        {
        }

        public XX_998_UTE_2011(IInformationItem item)
            : base(item, new Info_XX_998_UTE_2011(item.ParentRecordType))
        {
            // Leading zeros are allowed on the description the base constructor has just attached,
            // the same as in XX_902_GMT_2011.
            ValueDescriptions.AllowLeadingZeros = true;
        }

        public override void Test()
        {
            base.Test();

            // The base tests run first, and the UTC date result is added after them with an empty
            // string as the second argument.
            Results.Add(ValueContainerTester.TestValidUtcDate(this, string.Empty));
        }
    }
}
