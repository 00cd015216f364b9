/*
 * Represents the SystemNameCode value of the transmittal encoding-system field, tied to
 * Info_12_008_TSNC_2013. Both cardinality bounds are one, and the parent lists it as mandatory.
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

    [XmlInclude(typeof(Info_12_008_TSNC_2013))]
    public class Type12_SystemNameCode_2013 : ValueElement
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Type12_SystemNameCode_2013()
        {
            // These bounds are set again in the node constructor, keeping serializer-built and
            // parsed instances alike.
            CardinalityMin = 1;
            CardinalityMax = 1;
        }

        public Type12_SystemNameCode_2013(XmlNode root, uint recType) : base(root, recType) 
        {
            CardinalityMin = 1;
            CardinalityMax = 1;
        }

        /// <summary>
        /// A fresh description object is returned on every read.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_12_008_TSNC_2013(); } }

        /// <summary>
        /// The transmittal field's Refine tests this name first when it reads its children.
        /// </summary>
        new public static readonly Xml_Information Info = new Xml_Information("SystemNameCode", Xml_Namespace.Biom);
    }
}
