/*
 * Reuses the 2011 field's shape, checks and wrapping order, and replaces only the two item
 * descriptions with their 2013 counterparts.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type15;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using System.Xml.Serialization;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type15.Fields
{
    /// <remarks/>
    [XmlInclude(typeof(Info_15_018_FRAP_2013))]
    [XmlInclude(typeof(Info_XX_018_ABC_2013))]
    public class Field_15_018_An2013 : Field_15_018_An2011
    {
        public Field_15_018_An2013()
        { }
        /// <summary>
        /// The base constructor calls RefineInfoItems, which dispatches to the overrides below, so
        /// items already carry the 2013 descriptions when construction ends.
        /// </summary>
        public Field_15_018_An2013(TaggedField baseField)
            : base(baseField)
        { }

        /// <summary>
        /// Item 1 of each subfield; the record type is still passed through.
        /// </summary>
        protected override InformationItem RefineAbc(IInformationItem ii)
        {
            return new InformationItem(ii, new Info_XX_018_ABC_2013(RecordType));
        }

        /// <summary>
        /// Item 0 of each subfield, used both at construction and on every Test call.
        /// </summary>
        protected override InformationItem RefineFrap(IInformationItem ii)
        {
            return new InformationItem(ii, new Info_15_018_FRAP_2013());
        }
    }
}
