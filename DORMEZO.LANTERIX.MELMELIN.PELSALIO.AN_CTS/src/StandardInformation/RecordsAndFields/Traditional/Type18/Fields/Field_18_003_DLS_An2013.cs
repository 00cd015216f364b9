using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.Fields
{
    /// <summary>
    /// 18.3     DNA Laboratory Settings (DLS)--CONDITIONAL, Table A-417
    /// Contains lab settings under which human source material is processed.
    /// Editing of a field may not change information recorded in the body of the field.
    /// Repeat subfield for each lab setting.
    /// </summary>
    [XmlInclude(typeof(Info_18_003_UTY_2013))]
    [XmlInclude(typeof(Info_18_003_LTY_2011))]
    [XmlInclude(typeof(InfoItem_18_003_ACC_An2011))]
    [XmlInclude(typeof(Info_18_003_NOO_2011))]
    [XmlInclude(typeof(Info_18_003_POC_2011))]
    [XmlInclude(typeof(Info_18_003_CSC_2013))]
    [XmlInclude(typeof(Info_18_003_ION_2011))]
    public class Field_18_003_DLS_An2013 : Field_18_003_DLS_An2011
    {
        /// <summary>
        /// Parameterless constructor needed for XML serialization
        /// </summary>
        public Field_18_003_DLS_An2013()
        {
        }

        /// <summary>
        /// Constructor to create instance from base class.
        /// Mnemonic char type overload Needed for XML entry
        /// </summary>
        /// <param name="baseField">Field order subfield for being creating instance from</param>
        public Field_18_003_DLS_An2013(TaggedField baseField) : base(baseField)
        {
        }

        /// <summary>
        /// Applies the CSC info item description
        /// </summary>
        /// <param name="sf">Subfield having info items inspected</param>
        protected override void RefineCsc(ISubField sf)
        {
            // Overrides only the CSC description; the order and the other items come from the 2011
            // refinement loop.
            sf.InformationItems[5] =
                new InformationItem(sf.InformationItems[5],
                                              new Info_18_003_CSC_2013());
        }

        /// <summary>
        /// Applies the UTY info item description
        /// </summary>
        /// <param name="sf">Subfield having info items inspected</param>
        protected override void RefineUty(ISubField sf)
        {
            // Runs from the base constructor, before this class's constructor body, so it must not
            // depend on any state set here; this constructor sets none.
            sf.InformationItems[0] =
                new InformationItem(sf.InformationItems[0],
                                              new Info_18_003_UTY_2013());
        }
    }
}
