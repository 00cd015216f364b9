/*
 * Represents the RestorationDataGranularityCode value of the transmittal encoding-system field,
 * linked to Info_12_008_TRDG_2013. Both cardinality bounds are one, and the parent field lists it
 * as mandatory.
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

    [XmlInclude(typeof(Info_12_008_TRDG_2013))]
    public class Type12_RestorationDataGranularityCode_2013 : ValueElement
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Type12_RestorationDataGranularityCode_2013()
        {
            // These bounds are repeated in the node constructor so that serializer-built and
            // node-parsed instances agree.
            CardinalityMin = 1;
            CardinalityMax = 1;
        }

        public Type12_RestorationDataGranularityCode_2013(XmlNode root, uint recType) : base(root, recType) 
        {
            CardinalityMin = 1;
            CardinalityMax = 1;
        }

        /// <summary>
        /// A new description object is created each time this property is read.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_12_008_TRDG_2013(); } }

        /// <summary>
        /// This hides the base Info with this element's name in the Biom namespace.
        /// </summary>
        new public static readonly Xml_Information Info = new Xml_Information("RestorationDataGranularityCode", Xml_Namespace.Biom);
    }
}
