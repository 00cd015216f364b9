/*
 * Reuses the 2011 DMD field, changing only the types of its first two items. Overriding RefineMt1
 * and RefineMt2 makes the inherited RefineInfoItems, called from the 2011 constructor, build the
 * 2013 MT1 and MT2 items at positions 0 and 1. Positions 2 to 7 and all shape and test rules stay
 * as inherited.
 */
using System.Xml.Serialization;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.Fields
{
    [XmlInclude(typeof (Info_18_017_BCA_2011))]
    [XmlInclude(typeof (Info_18_017_BCG_2011))]
    [XmlInclude(typeof (InfoItem_18_017_MT1_An2013))]
    [XmlInclude(typeof (InfoItem_18_017_MT2_An2013))]
    [XmlInclude(typeof (Info_18_017_BSP_2011))]
    [XmlInclude(typeof (Info_18_017_BEP_2011))]
    [XmlInclude(typeof (Info_18_017_BCT_2011))]
    [XmlInclude(typeof (Info_18_017_BCC_2011))]
    public class Field_18_017_DMD_An2013 : Field_18_017_DMD_An2011
    {
        public Field_18_017_DMD_An2013()
        {
        }

        /// <summary>
        /// Passes straight to the 2011 constructor, which sets the metadata and refines the items
        /// using these overrides.
        /// </summary>
        public Field_18_017_DMD_An2013(TaggedField baseField) : base(baseField)
        {
        }

        protected override void RefineMt1(ISubField sf)
        {
            sf.InformationItems[0] = new InfoItem_18_017_MT1_An2013(sf.InformationItems[0]);
        }

        protected override void RefineMt2(ISubField sf)
        {
            sf.InformationItems[1] = new InfoItem_18_017_MT2_An2013(sf.InformationItems[1]);
        }
    }
}
