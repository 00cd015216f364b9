/*
 * Models one DentalHistoryADAReferenceCode value inside a Type 12 dental history detail. It ties
 * the element's Biom XML name to its Info_12_009_HARC_2013 value description and sets both
 * cardinality bounds to one.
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

    [XmlInclude(typeof(Info_12_009_HARC_2013))]
    public class Type12_DentalHistoryADAReferenceCode_2013 : ValueElement
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Type12_DentalHistoryADAReferenceCode_2013()
        {
            // These bounds are set in this constructor and again in the node constructor, so an
            // instance built by XmlSerializer and one parsed from a node carry the same bounds.
            CardinalityMin = 1;
            CardinalityMax = 1;
        }

        public Type12_DentalHistoryADAReferenceCode_2013(XmlNode root, uint recType) : base(root, recType) 
        {
            CardinalityMin = 1;
            CardinalityMax = 1;
        }

        public override ValueDescriptions ValueDescriptions { get { return new Info_12_009_HARC_2013(); } }

        /// <summary>
        /// This hides the base Info. The parent detail compares its FullyQualifiedElementName with
        /// each child node's Name to decide when to build this class.
        /// </summary>
        new public static readonly Xml_Information Info = new Xml_Information("DentalHistoryADAReferenceCode", Xml_Namespace.Biom);
    }
}
