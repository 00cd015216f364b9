/*
 * Represents the MorphologyPositionalNumberingCode value of the transmittal encoding-system field
 * and links its element name to Info_12_008_TMPN_2013. It sets no cardinality, and the parent
 * field does not list it as mandatory.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.TransmittallDentalEncodingSystemInformation
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
    using System.Xml.Serialization;
    using System.Xml;

    [XmlInclude(typeof(Info_12_008_TMPN_2013))]
    public class Type12_MorphologyPositionalNumberingCode_2013 : ValueElement
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Type12_MorphologyPositionalNumberingCode_2013() { }

        /// <summary>
        /// This constructor only forwards the node and record type to ValueElement.
        /// </summary>
        public Type12_MorphologyPositionalNumberingCode_2013(XmlNode root, uint recType) : base(root, recType) { }

        public override ValueDescriptions ValueDescriptions { get { return new Info_12_008_TMPN_2013(); } }

        /// <summary>
        /// The transmittal field's Refine compares child names with this Info's
        /// FullyQualifiedElementName.
        /// </summary>
        new public static readonly Xml_Information Info = new Xml_Information("MorphologyPositionalNumberingCode", Xml_Namespace.Biom);
    }
}
