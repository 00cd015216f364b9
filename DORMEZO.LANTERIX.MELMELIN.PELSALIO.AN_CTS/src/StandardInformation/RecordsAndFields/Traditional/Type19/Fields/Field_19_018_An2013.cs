/*
 * Reuses the 2011 definition of field 18 and its checks unchanged. The only difference is that
 * each subfield's second item is described with the 2013 ABC type instead of the 2011 one.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type19;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type19.Fields
{
    [System.Xml.Serialization.XmlInclude(typeof(Info_19_018_FRAP_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_018_ABC_2013))]

    public class Field_19_018_An2013 : Field_19_018_An2011
    {
        #region Constructors
        public Field_19_018_An2013()
        { }

        /// <summary>
        /// The base constructor's RefineInfoItems already dispatches to the GetAbc override below,
        /// so nothing else is needed here.
        /// </summary>
        public Field_19_018_An2013(TaggedField baseField) : base(baseField)
        {
        }
        #endregion Constructors

        protected override InformationItem GetAbc(IInformationItem ii)
        {
            return new InformationItem(ii, new Info_XX_018_ABC_2013(RecordType));
        }
    }
}
