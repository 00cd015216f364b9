/*
 * Represents the OriginalSystemEncodingText value of a Type 12 tooth data detail. It pairs the
 * Biom element name with its Info_12_010_TOET_2013 description and leaves cardinality to
 * ValueElement.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.ToothDataDetail
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
    using System.Xml.Serialization;
    using System.Xml;

    [XmlInclude(typeof(Info_12_010_TOET_2013))]
    public class Type12_OriginalSystemEncodingText_2013 : ValueElement
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Type12_OriginalSystemEncodingText_2013() { }

        /// <summary>
        /// This constructor sets nothing itself; all parsing of the node happens in ValueElement.
        /// </summary>
        public Type12_OriginalSystemEncodingText_2013(XmlNode root, uint recType) : base(root, recType) { }

        public override ValueDescriptions ValueDescriptions { get { return new Info_12_010_TOET_2013(); } }

        /// <summary>
        /// ToothDataDetail.Refine matches child node names against this Info to create instances of
        /// this class.
        /// </summary>
        new public static readonly Xml_Information Info = new Xml_Information("OriginalSystemEncodingText", Xml_Namespace.Biom);
    }
}
