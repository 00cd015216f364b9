/*
 * Gives an information item the Info_11_028_TST_2013 value descriptions, and its Test adds a check
 * that the value is a valid local date and time.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using System.Xml.Serialization;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.InfoItems
{
    /// <summary>
    /// Registers Info_11_028_TST_2013 with XmlSerializer so it can stand where its base type is
    /// declared.
    /// </summary>
    [XmlInclude(typeof(Info_11_028_TST_2013))]
    public class InfoItem_11_028_TST_An2013 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem
    {
        public InfoItem_11_028_TST_An2013() { }
        public InfoItem_11_028_TST_An2013(IInformationItem baseInfoItem) : base(baseInfoItem, new Info_11_028_TST_2013()) { }
        public override ValueDescriptions ValueDescriptions { get { return new Info_11_028_TST_2013(); } }
        /// <summary>
        /// Because base.Test runs first, this date-time result extends the inherited checks rather
        /// than replacing them.
        /// </summary>
        public override void Test()
        {
            base.Test();
            Results.Add(ValueContainerTester.TestValidLocalDateTime(this, ""));
        }
    }
}
