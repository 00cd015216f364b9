/*
 * Gives the 2013 form of the CDR field its own mapping from item position to value description,
 * and takes everything else from the 2011 CDR field it extends. When RefineInfoItems runs, each
 * present item of each sub-field is swapped for an InformationItem built from that item plus a
 * description object. The XmlInclude attributes let XmlSerializer handle those description types
 * when the field is serialized.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof(Info_09_322_DIX_2011))]
    [XmlInclude(typeof(Info_09_322_MXRC_2013))]
    [XmlInclude(typeof(Info_09_322_CIX_2011))]
    [XmlInclude(typeof(Info_09_322_MNRC_2013))]
    public class Field_09_322_CDR_An2013 : Field_09_322_CDR_An2011
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances; this one
        /// sets nothing.
        /// </summary>
        public Field_09_322_CDR_An2013() { ; }
        public Field_09_322_CDR_An2013(TaggedField baseField) : base(baseField) { ; }

        /// <summary>
        /// Positions 0 and 1 get the 2011 CIX and DIX descriptions, and positions 2 and 3 get the
        /// 2013 MNRC and MXRC ones. A position whose tag InfoItemTagPresent reports absent keeps
        /// its original item.
        /// </summary>
        protected override void RefineInfoItems()
        {
            foreach (SubField subField in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_09_322_CIX_2011());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_09_322_DIX_2011());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2], new Info_09_322_MNRC_2013());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 3))
                    subField.InformationItems[3] = new InformationItem(subField.InformationItems[3], new Info_09_322_MXRC_2013());
            }
        }
    }
}
