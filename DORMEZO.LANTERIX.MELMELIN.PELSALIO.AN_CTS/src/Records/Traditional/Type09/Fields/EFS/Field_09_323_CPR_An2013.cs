/*
 * Keeps all of the parent's metadata, shape rule and test flow, and changes only the descriptions
 * bound to items 1 and 2.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof(Info_09_323_PXC_2013))]
    [XmlInclude(typeof(Info_09_323_PYC_2013))]
    [XmlInclude(typeof(Info_09_323_CRU_2011))]
    [XmlInclude(typeof(Info_09_323_CPM_2011))]
    public class Field_09_323_CPR_An2013 : Field_09_323_CPR_An2011
    {
        #region Constructors

        public Field_09_323_CPR_An2013()
        {
        }

        /// <summary>
        /// The parent constructor calls the virtual RefineInfoItems, which dispatches to the
        /// override below. The 2013 bindings are therefore applied during construction, and the
        /// body needs nothing of its own.
        /// </summary>
        public Field_09_323_CPR_An2013(TaggedField baseField)
            : base(baseField)
        {
           
        }

        #endregion
        /// <summary>
        /// Positions 0 and 3 keep the 2011 descriptions, and positions 1 and 2 switch to the 2013
        /// ones. Test in the parent calls this override too.
        /// </summary>
        protected override void RefineInfoItems()
        {
            foreach (SubField sf in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_09_323_CPM_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_09_323_PXC_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_09_323_PYC_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_09_323_CRU_2011());
            }
        }
    }
}
