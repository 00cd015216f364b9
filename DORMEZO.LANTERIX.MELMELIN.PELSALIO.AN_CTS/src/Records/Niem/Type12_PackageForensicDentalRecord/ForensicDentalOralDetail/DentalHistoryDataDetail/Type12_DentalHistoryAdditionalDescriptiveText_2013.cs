/*
 * Wraps the DentalHistoryAdditionalDescriptiveText value of a Type 12 dental history detail and
 * links its Biom element name to the Info_12_009_HADT_2013 description; the parent detail does not
 * list it as mandatory.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.DentalHistoryDataDetail
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
    using System.Xml.Serialization;
    using System.Xml;

    /// <summary>
    /// XmlInclude registers the description type with XmlSerializer as a known type for this class.
    /// </summary>
    [XmlInclude(typeof(Info_12_009_HADT_2013))]
    public class Type12_DentalHistoryAdditionalDescriptiveText_2013 : ValueElement
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Type12_DentalHistoryAdditionalDescriptiveText_2013() { }

        /// <summary>
        /// Node parsing is left entirely to ValueElement. Neither constructor sets cardinality, so
        /// whatever ValueElement sets applies.
        /// </summary>
        public Type12_DentalHistoryAdditionalDescriptiveText_2013(XmlNode root, uint recType) : base(root, recType) { }

        /// <summary>
        /// Each read of this property builds a new description object.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_12_009_HADT_2013(); } }

        new public static readonly Xml_Information Info = new Xml_Information("DentalHistoryAdditionalDescriptiveText", Xml_Namespace.Biom);
    }
}
