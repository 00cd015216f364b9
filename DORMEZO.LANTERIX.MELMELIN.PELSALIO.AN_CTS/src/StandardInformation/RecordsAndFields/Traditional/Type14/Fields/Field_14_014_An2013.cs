/*
 * Keeps every check and the position-0 descriptor of the base field, and replaces only the
 * descriptor built for the information item at position 1.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type14.Fields
{
    [XmlInclude(typeof(Info_14_014_FIC_2013))]
    [XmlInclude(typeof(Info_14_014_DFP_2011))]
    public class Field_14_014_An2013 : Field_14_014_An2011
    {
        #region Constructors

        public Field_14_014_An2013() { }

        public Field_14_014_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        #endregion Constructors

        #region Helper Methods

        #region Common

        /// <summary>
        /// Virtual dispatch reaches this override even while the base constructor runs
        /// RefineInfoItems, so a field built from a base field gets this descriptor from the start.
        /// </summary>
        protected override Classes.Traditional.Tagged.InformationItem RefineFic(IInformationItem ii)
        {
            return new Classes.Traditional.Tagged.InformationItem(ii, new Info_14_014_FIC_2013());
        }

        #endregion Common

        #endregion Helper Methods
    }
}
