/*
 * Wraps the DentalHistoryADAReferenceCode value of a type 12 dental history detail. Both
 * constructors fix its occurrence count at exactly one, and its value descriptions come from
 * Info_12_009_HARC_2013.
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
    [XmlInclude(typeof(Info_12_009_HARC_2013))]
    public class Type12_DentalHistoryADAReferenceCode_2013 : ValueElement
    {
        #region Public Constructors

        public static readonly Xml_Information Info = new Xml_Information("DentalHistoryADAReferenceCode",
            Xml_Namespace.Biom);

        /// <summary>
        /// Repeats the cardinality of the XML constructor, so both forms require exactly one
        /// occurrence.
        /// </summary>
        public Type12_DentalHistoryADAReferenceCode_2013()
        {
            CardinalityMin = 1;
            CardinalityMax = 1;
        }

        public Type12_DentalHistoryADAReferenceCode_2013(System.Xml.Linq.XElement root, uint recType)
            : base(root, recType)
        {
            CardinalityMin = 1;
            CardinalityMax = 1;
        }

        /// <summary>
        /// Creates a new description object on each read rather than returning a stored one.
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_12_009_HARC_2013(); }
        }

        #endregion Public Constructors
    }
}
