/*
 * Gives the 2013 variant of the ROI field. It inherits the metadata, ProperShape and Test from the
 * 2011 class and changes only which descriptions the items receive. Positions two and three take
 * 2013 descriptions, position four becomes the 2013 item type, and positions zero and one keep
 * their 2011 descriptions.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof(Info_09_300_EWI_2011))]
    [XmlInclude(typeof(Info_09_300_EHI_2011))]
    [XmlInclude(typeof(Info_09_300_EHO_2013))]
    [XmlInclude(typeof(Info_09_300_EVO_2013))]
    [XmlInclude(typeof(InfoItem_09_300_ROP_An2013))]
    public class Field_09_300_ROI_An2013:Field_09_300_ROI_An2011
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor; like the base one, it sets no
        /// metadata.
        /// </summary>
        public Field_09_300_ROI_An2013()
        {
        }

        /// <summary>
        /// The base constructor sets the metadata and, through its virtual call, already runs the
        /// override below, so this body stays empty.
        /// </summary>
        public Field_09_300_ROI_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        /// <summary>
        /// This replaces the 2011 mapping completely and never calls the base method, so each
        /// position is wrapped once. Positions that InfoItemTagPresent does not report are left as
        /// parsed.
        /// </summary>
        protected override void RefineInfoItems()
        {
            foreach (SubField subField in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0]
                        = new InformationItem(subField.InformationItems[0], new Info_09_300_EWI_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1]
                        = new InformationItem(subField.InformationItems[1], new Info_09_300_EHI_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                    subField.InformationItems[2]
                        = new InformationItem(subField.InformationItems[2], new Info_09_300_EHO_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 3))
                    subField.InformationItems[3]
                        = new InformationItem(subField.InformationItems[3], new Info_09_300_EVO_2013());
                // The last position is built as its own item type from the parsed item, not as an
                // InformationItem paired with a description.
                if (SubFieldUtilities.InfoItemTagPresent(subField, 4))
                    subField.InformationItems[4]
                        = new InfoItem_09_300_ROP_An2013(subField.InformationItems[4]);
            }
        }
    }
}
