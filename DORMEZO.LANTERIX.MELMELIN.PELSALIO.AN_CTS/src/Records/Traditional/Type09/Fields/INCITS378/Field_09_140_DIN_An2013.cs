/*
 * Gives the 2013 variant of the DIN field. It reuses the 2011 metadata, ProperShape and Test and
 * changes only the item mapping: positions zero and one take 2013 descriptions, and position two
 * keeps the 2011 one.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.INCITS378
{
    [XmlInclude(typeof(Info_09_140_XCD_2013))]
    [XmlInclude(typeof(Info_09_140_YCD_2013))]
    [XmlInclude(typeof(Info_09_140_ANG1_2011))]
    public class Field_09_140_DIN_An2013 : Field_09_140_DIN_An2011
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor; it sets no metadata.
        /// </summary>
        public Field_09_140_DIN_An2013()
        {
        }

        /// <summary>
        /// The base constructor already runs the override below through its virtual call, so this
        /// body stays empty.
        /// </summary>
        public Field_09_140_DIN_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        /// <summary>
        /// This does not call the base mapping, so each item is wrapped once. Positions that
        /// InfoItemTagPresent does not report are left as parsed.
        /// </summary>
        protected override void RefineInfoItems()
        {
            foreach (SubField subField in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0]
                        = new InformationItem(subField.InformationItems[0], new Info_09_140_XCD_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1]
                        = new InformationItem(subField.InformationItems[1], new Info_09_140_YCD_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                    subField.InformationItems[2]
                        = new InformationItem(subField.InformationItems[2], new Info_09_140_ANG1_2011());
            }
        }
    }
}
