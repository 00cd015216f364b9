/*
 * Version 2013 of the amputated-or-bandaged field, which reuses all structure and testing from the
 * 2011 class and changes only the description used for each sub-field's second item.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type19;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields
{
    ///<summary>
    /// Class Field_19_018_An2013 Lifting a Sample/Print
    /// 
    /// Friction Ridge - Amputated or Bandaged Indicator (Version 2013)
    ///</summary>
    [XmlInclude(typeof(Info_XX_018_ABC_2013))]
    [XmlInclude(typeof(Info_19_018_FRAP_2011))]
    public class Field_19_018_An2013 : Field_19_018_An2011
    {
        public Field_19_018_An2013()
        {
        }

        public Field_19_018_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        /// <summary>
        /// The base RefineInfoItems calls this, including from inside the base constructor, so it
        /// must not depend on fields this class would initialise itself; it uses RecordType only.
        /// </summary>
        protected override InformationItem GetAbc(InformationItem ii)
        {
            return new InformationItem(ii, new Info_XX_018_ABC_2013(RecordType));
        }
    }
}
