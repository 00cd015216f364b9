/*
 * Represents the TransmittedToothEncodingText value of a tooth data detail and links its Biom
 * element name to the Info_12_010_TTET_2013 description. It adds no tests or cardinality of its
 * own, so ValueElement's behaviour applies unchanged.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.ToothDataDetail
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using System.Xml.Serialization;
    using System.Xml;

    [XmlInclude(typeof(Info_12_010_TTET_2013))]
    public class Type12_TransmittedToothEncodingText_2013 : ValueElement
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Type12_TransmittedToothEncodingText_2013() { }

        /// <summary>
        /// This constructor does nothing of its own; all parsing of the node is left to
        /// ValueElement.
        /// </summary>
        public Type12_TransmittedToothEncodingText_2013(XmlNode root, uint recType) : base(root, recType) { }

        /// <summary>
        /// Each read of this property builds a new description object.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_12_010_TTET_2013(); } }

        new public static readonly Xml_Information Info = new Xml_Information("TransmittedToothEncodingText", Xml_Namespace.Biom);
    }
}
