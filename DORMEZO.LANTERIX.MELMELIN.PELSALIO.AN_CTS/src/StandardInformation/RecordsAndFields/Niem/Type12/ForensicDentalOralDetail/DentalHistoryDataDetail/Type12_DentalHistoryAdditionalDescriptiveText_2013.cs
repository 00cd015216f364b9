/*
 * Wraps the DentalHistoryAdditionalDescriptiveText value of a type 12 dental history detail, with
 * its value descriptions taken from Info_12_009_HADT_2013.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.DentalHistoryDataDetail
{
    [XmlInclude(typeof(Info_12_009_HADT_2013))]
    public class Type12_DentalHistoryAdditionalDescriptiveText_2013 : ValueElement
    {
        #region Public Constructors

        public static readonly Xml_Information Info = new Xml_Information("DentalHistoryAdditionalDescriptiveText",
            Xml_Namespace.Biom);

        /// <summary>
        /// Neither constructor sets a cardinality, so the ValueElement defaults apply, unlike the
        /// reference code, which fixes exactly one.
        /// </summary>
        public Type12_DentalHistoryAdditionalDescriptiveText_2013()
        {
        }

        public Type12_DentalHistoryAdditionalDescriptiveText_2013(System.Xml.Linq.XElement root, uint recType)
            : base(root, recType)
        {
        }

        /// <summary>
        /// Each read returns a fresh Info_12_009_HADT_2013 instance.
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_12_009_HADT_2013(); }
        }

        #endregion Public Constructors
    }
}
