using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type07_PackageUserDefinedImageRecord
{
    /// <summary>
    /// </summary>
    public class Type07PackageUserDefinedImageRecord : UnsupportedRecord.UnsupportedRecord
    {
        /// <summary>
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackageUserDefinedImageRecord", Xml_Namespace.Melmelin);

        /// <summary>
        /// </summary>
        public static readonly uint RecType = 7;

        /// <summary>
        /// </summary>
        public Type07PackageUserDefinedImageRecord()
        {
        }

        /// <summary>
        /// </summary>
        public Type07PackageUserDefinedImageRecord(XmlNode root)
            : base(root, RecType)
        {
        }
    }
}
