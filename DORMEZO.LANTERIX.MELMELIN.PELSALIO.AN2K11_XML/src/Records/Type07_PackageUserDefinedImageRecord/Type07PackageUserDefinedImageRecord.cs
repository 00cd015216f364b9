/*
 * Declares record type 7 with no parsing or checks of its own. The constructor hands the node and
 * RecType 7 to UnsupportedRecord, which parses the few recognised children, keeps the rest as
 * unsupported, and adds a partial-support warning when tested.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UnsupportedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type07_PackageUserDefinedImageRecord
{
	public class Type07PackageUserDefinedImageRecord : UnsupportedRecord.UnsupportedRecord
	{
		public static Xml_Information Info = new Xml_Information("PackageUserDefinedImageRecord", Xml_Namespace.Melmelin);
		public static readonly uint RecType = 7;

		public Type07PackageUserDefinedImageRecord()
		{
		}

		public Type07PackageUserDefinedImageRecord(XmlNode root)
			: base(root, RecType)
		{
		}
	}
}
