/*
 * Wraps an existing information item with an Info_XX_998_UTE_2011 description built from the
 * item's parent record type, and adds a UTC date check to the base tests. The XmlInclude attribute
 * registers that description type for XML serialization.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Results;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.InfoItems
{
#region C/Schema
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_998_UTE_2011))]
#endregion
    public class XX_998_UTE_2011 : InformationItem
    {
        /// <summary>
        /// XmlSerializer needs a parameterless constructor; it leaves the description unset.
        /// </summary>
        public XX_998_UTE_2011() { }
        public XX_998_UTE_2011(Library_AN.Fields.IInformationItem item)
            : base(item, new FieldDescriptions.Common.Info_XX_998_UTE_2011(item.ParentRecordType)) { }
        public override void Test()
        {
            base.Test();
            // Runs after base.Test, so the date check result is appended after the base results.
            this.Results.Add(ValueContainerTester.TestValidUtcDate(this, ""));
        }
    }
}
