/*
 * Represents the information assurance record as an unsupported record with record type 98 and a
 * Melmelin-namespace name. It adds no parsing or tests beyond the inherited ones.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type98_PackageInformationAssuranceRecord
{
    public class Type98PackageInformationAssuranceRecord : UnsupportedRecord.UnsupportedRecord
    {
        /// <summary>
        /// the Information about the class
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackageInformationAssuranceRecord", Xml_Namespace.Melmelin);

        public static readonly uint RecType = 98;

        public Type98PackageInformationAssuranceRecord(System.Xml.XmlNode root) : base(root, RecType)
        {
        }

        public Type98PackageInformationAssuranceRecord()
        {
        }
    }
}
