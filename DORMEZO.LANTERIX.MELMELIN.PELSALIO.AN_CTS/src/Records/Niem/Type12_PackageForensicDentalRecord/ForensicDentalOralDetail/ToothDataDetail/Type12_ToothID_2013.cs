/*
 * Represents the ToothID value of a tooth data detail, tied to its Info_12_010_TID_2013
 * description, with both cardinality bounds set to one.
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

    [XmlInclude(typeof(Info_12_010_TID_2013))]
    public class Type12_ToothID_2013 : ValueElement
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Type12_ToothID_2013()
        {
            // The same bounds are set in both constructors, so an instance built by XmlSerializer
            // matches one parsed from a node.
            CardinalityMin = 1;
            CardinalityMax = 1;
        }

        public Type12_ToothID_2013(XmlNode root, uint recType) : base(root, recType) 
        {
            CardinalityMin = 1;
            CardinalityMax = 1;
        }

        public override ValueDescriptions ValueDescriptions { get { return new Info_12_010_TID_2013(); } }

        /// <summary>
        /// ToothDataDetail lists this Info among its mandatory elements and matches child nodes
        /// against it.
        /// </summary>
        new public static readonly Xml_Information Info = new Xml_Information("ToothID", Xml_Namespace.Biom);
    }
}
