/*
 * Keeps the earlier field's metadata, ProperShape and Test, but gives items 0 and 3 of each
 * subfield newer descriptions. The base constructor calls RefineInfoItems virtually, so
 * constructing this type runs the override below instead of the base loop. Each item is therefore
 * wrapped once, and it gets the newer types.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof(Info_09_302_OCF_2011))]
    [XmlInclude(typeof(InfoItem_09_302_SGP_An2013))]
    [XmlInclude(typeof(Info_09_302_FSM_2011))]
    [XmlInclude(typeof(Info_09_302_FGP_2013))]
    public class Field_09_302_FPP_An2013 : Field_09_302_FPP_An2011
    {
        public Field_09_302_FPP_An2013() { }
        public Field_09_302_FPP_An2013(TaggedField baseField) : base(baseField) { }

        /// <summary>
        /// This loop mirrors the base loop slot for slot: items 1 and 2 reuse the earlier
        /// descriptions, while item 0 and item 3 use the newer ones.
        /// </summary>
        protected override void RefineInfoItems()
        {
            foreach (SubField subfield in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 0))
                    subfield.InformationItems[0] = new InformationItem(
                        subfield.InformationItems[0],
                        new Info_09_302_FGP_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 1))
                    subfield.InformationItems[1] = new InformationItem(
                        subfield.InformationItems[1],
                        new Info_09_302_FSM_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 2))
                    subfield.InformationItems[2] = new InformationItem(
                        subfield.InformationItems[2],
                        new Info_09_302_OCF_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 3))
                    subfield.InformationItems[3] = new InfoItem_09_302_SGP_An2013(subfield.InformationItems[3]);
            }
        }
    }
}
