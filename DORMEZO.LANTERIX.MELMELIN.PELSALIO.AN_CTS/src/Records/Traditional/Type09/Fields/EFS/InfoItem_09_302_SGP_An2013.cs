/*
 * Keeps the earlier polygon item's tests, and because this constructor runs after the base one,
 * its SetValueDescriptions call overwrites the earlier descriptions with the newer ones.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof(Info_09_302_SGP_2013))]
    public class InfoItem_09_302_SGP_An2013 : InfoItem_09_302_SGP_An2011
    {
        public InfoItem_09_302_SGP_An2013() { }
        public InfoItem_09_302_SGP_An2013(InformationItem baseInfoItem) : base(baseInfoItem)
        {
            SetValueDescriptions(new Info_09_302_SGP_2013());
        }
    }
}
