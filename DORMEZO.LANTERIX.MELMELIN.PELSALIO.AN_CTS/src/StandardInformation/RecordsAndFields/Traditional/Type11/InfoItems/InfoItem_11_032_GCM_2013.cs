/*
 * Reuses the XX_998_GCM_2011 item for a Type 11 field and hands it Info_11_032_GCM_2013 as its
 * value descriptions. Test and ValueDescriptions are not overridden here, so both come unchanged
 * from the base class chain.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using System.Xml.Serialization;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.InfoItems;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.InfoItems
{
    /// <summary>
    /// XmlInclude tells XmlSerializer that Info_11_032_GCM_2013 may appear where its base type is
    /// declared.
    /// </summary>
    [XmlInclude(typeof(Info_11_032_GCM_2013))]
    public class InfoItem_11_032_GCM_2013 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.InfoItems.XX_998_GCM_2011
    {
        /// <summary>
        /// XmlSerializer requires this public parameterless constructor.
        /// </summary>
        public InfoItem_11_032_GCM_2013() { }
        /// <summary>
        /// Passes the source item and a new Info_11_032_GCM_2013 to the base.
        /// </summary>
        public InfoItem_11_032_GCM_2013(IInformationItem item) : base(item, new Info_11_032_GCM_2013()) { }
    }
}
