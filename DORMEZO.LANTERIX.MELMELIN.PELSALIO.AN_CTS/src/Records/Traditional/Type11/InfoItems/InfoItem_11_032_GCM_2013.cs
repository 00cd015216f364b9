/*
 * Reuses the shared XX_998_GCM_2011 item and only hands it this field's value description; every
 * other behavior is inherited from that base.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11.InfoItems
{
    [XmlInclude(typeof(Info_11_032_GCM_2013))]
    public class InfoItem_11_032_GCM_2013 : Common.InfoItems.XX_998_GCM_2011
    {
        /// <summary>
        /// Kept for XmlSerializer, which needs a public parameterless constructor.
        /// </summary>
        public InfoItem_11_032_GCM_2013() { }
        /// <summary>
        /// Passes the copied item and a new description to the shared base.
        /// </summary>
        public InfoItem_11_032_GCM_2013(InformationItem item)
            : base(item, new Info_11_032_GCM_2013()) { }
    }
}
