/*
 * Parses the Type-2 user-defined descriptive detail field and turns every non-comment child node
 * into a Type02_UserDefinedDomainOrOtherDetail. The constructor sets the record type, field number
 * and no-mnemonic marker before calling Parse, because Parse hands RecordType and FieldNumber to
 * each child.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type02_PackageDescriptiveTextRecord.UserDefinedDescriptiveDetail.UserDefinedDomainOrOtherDetail;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type02_PackageDescriptiveTextRecord.UserDefinedDescriptiveDetail
{
	[XmlInclude(typeof(Type02_UserDefinedDomainOrOtherDetail))]
	public class UserDefinedDescriptiveDetail : FieldTypeElement
	{
		public static readonly Xml_Information Info = new Xml_Information("UserDefinedDescriptiveDetail", Xml_Namespace.Melmelin);

		/// <summary>
		/// Static and shared by all instances. Every detail takes field number 3.
		/// </summary>
		private static uint _fldNum = 3u;

		public UserDefinedDescriptiveDetail()
		{
		}

		public UserDefinedDescriptiveDetail(XmlNode root, uint recType)
			: base(root, recType)
		{
			// RecordType is overwritten with the Type-2 record's type after the base constructor
			// runs. The children built by the constructor's Parse call therefore get that type,
			// whatever recType was passed in.
			RecordType = Type02PackageDescriptiveTextRecord.RecType;
			FieldNumber = _fldNum;
			Mnemonic = An2K11_Xml.NoMnemonic;
			Parse();
		}

		public sealed override void Parse()
		{
			foreach (XmlNode item in RootNode.ChildNodes.Cast<XmlNode>().Where((XmlNode child) => child.Name != An2K11_Xml.CommentId))
			{
				Elements.Add(new Type02_UserDefinedDomainOrOtherDetail(item, RecordType, FieldNumber));
			}
		}
	}
}
