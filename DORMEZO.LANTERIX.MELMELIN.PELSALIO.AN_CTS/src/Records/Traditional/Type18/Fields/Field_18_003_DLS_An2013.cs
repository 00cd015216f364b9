/*
 * Specializes the 2011 field by overriding two refinement hooks that rewrap chosen information
 * items in a subfield with 2013 value descriptions; all other behaviour comes from the base class.
 * XmlInclude lists the types XmlSerializer must know when serializing this field, including the
 * 2013 descriptions and the 2011 ones kept from the base.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
    [XmlInclude(typeof(Info_18_003_CSC_2013))]
    [XmlInclude(typeof(Info_18_003_UTY_2013))]
    [XmlInclude(typeof(Info_18_003_LTY_2011))]
    [XmlInclude(typeof(InfoItem_18_003_ACC_An2011))]
    [XmlInclude(typeof(Info_18_003_NOO_2011))]
    [XmlInclude(typeof(Info_18_003_POC_2011))]
    [XmlInclude(typeof(Info_18_003_ION_2011))]
    public class Field_18_003_DLS_An2013 : Field_18_003_DLS_An2011
    {
        public Field_18_003_DLS_An2013()
        {
        }

        public Field_18_003_DLS_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        /// <summary>
        /// Rewraps the item at index 5 using the old item and the 2013 description, so the subfield
        /// needs at least six items.
        /// </summary>
        protected override void RefineCsc(SubField sf)
        {
            sf.InformationItems[5] = new InformationItem(sf.InformationItems[5], new Info_18_003_CSC_2013());
        }

        /// <summary>
        /// Rewraps the first item the same way; the subfield must not be empty.
        /// </summary>
        protected override void RefineUty(SubField sf)
        {
            sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_18_003_UTY_2013());
        }
    }
}
