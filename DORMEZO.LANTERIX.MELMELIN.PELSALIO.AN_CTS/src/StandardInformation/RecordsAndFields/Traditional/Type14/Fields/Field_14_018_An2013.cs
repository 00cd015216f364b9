/*
 * Keeps the checks, the shape rule and the position-0 descriptor of the base field, and swaps in a
 * different descriptor for item 1 of every subfield.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type14.Fields
{
    [XmlInclude(typeof(Info_XX_018_ABC_2013))]
    [XmlInclude(typeof(Info_14_018_FRAP_2011))]
    public class Field_14_018_An2013 : Field_14_018_An2011
    {
        #region Constructors

        public Field_14_018_An2013() { }

        public Field_14_018_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        #endregion Constructors

        #region Helper Methods

        #region Common

        /// <summary>
        /// Called through virtual dispatch from the base RefineInfoItems, including while the base
        /// constructor runs, and passes RecordType just as the base version does.
        /// </summary>
        protected override Classes.Traditional.Tagged.InformationItem GetAbc(IInformationItem ii)
        {
            return new Classes.Traditional.Tagged.InformationItem(ii, new Info_XX_018_ABC_2013(RecordType));
        }

        #endregion Common

        #endregion Helper Methods
    }
}
