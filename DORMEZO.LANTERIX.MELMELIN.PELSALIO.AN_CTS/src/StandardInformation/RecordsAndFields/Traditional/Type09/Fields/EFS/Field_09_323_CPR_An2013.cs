/*
 * Gives the 2013 form of the CPR field. It keeps the 2011 CPR field's metadata, shape rule and
 * tests, and changes only the descriptions attached to items. Building from a TaggedField runs the
 * base constructor, and that constructor's RefineInfoItems call dispatches to the override here.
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
    [XmlInclude(typeof(Info_09_323_CPM_2011))]
    [XmlInclude(typeof(Info_09_323_CRU_2011))]
    [XmlInclude(typeof(Info_09_323_PXC_2013))]
    [XmlInclude(typeof(Info_09_323_PYC_2013))]
    public class Field_09_323_CPR_An2013 : Field_09_323_CPR_An2011
    {
        public Field_09_323_CPR_An2013() { ; }
        public Field_09_323_CPR_An2013(TaggedField baseField) : base(baseField) { ; }

        /// <summary>
        /// Uses the same positions as the 2011 mapping. Positions 1 and 2 take the 2013 PXC and PYC
        /// descriptions, while 0 and 3 keep the 2011 CPM and CRU ones. Items whose tag is not
        /// present are left as they were.
        /// </summary>
        protected override void RefineInfoItems()
        {
            foreach (SubField subField in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_09_323_CPM_2011());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_09_323_PXC_2013());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2], new Info_09_323_PYC_2013());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 3))
                    subField.InformationItems[3] = new InformationItem(subField.InformationItems[3], new Info_09_323_CRU_2011());
            }
        }
    }
}
