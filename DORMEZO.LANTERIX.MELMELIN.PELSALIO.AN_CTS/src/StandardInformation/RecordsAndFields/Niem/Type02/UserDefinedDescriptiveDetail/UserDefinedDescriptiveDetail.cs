/*
 * Wraps the user-defined descriptive detail of a Type-2 record. Its constructor sets record type
 * 2, field number 3 and no mnemonic, then calls Refine at once. Refine wraps every non-comment
 * child as a Type02_UserDefinedDomainOrOtherDetail that receives this record type and field
 * number.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type02.UserDefinedDescriptiveDetail.UserDefinedDomainOrOtherDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type02.UserDefinedDescriptiveDetail
{
	[System.Xml.Serialization.XmlInclude(typeof(Type02_UserDefinedDomainOrOtherDetail))]
	public class UserDefinedDescriptiveDetail : FieldTypeElement
	{
		#region Fields
		public static readonly Xml_Information Info = new Xml_Information("UserDefinedDescriptiveDetail", Xml_Namespace.Melmelin);

		/// <summary>
		/// Static and shared by all instances. Every detail takes field number 3.
		/// </summary>
		private static uint _fldNum = 3;
		#endregion
		#region Constructor(s)

		public UserDefinedDescriptiveDetail()
		{
		}

		public UserDefinedDescriptiveDetail(XElement root, uint recType)
			: base(root, recType)
		{
			// Whatever recType the caller passes goes only to the base; RecordType is then set to
			// 2, taken from the Type-2 record.
			RecordType = Type02PackageDescriptiveTextRecord.RecType;
			FieldNumber = _fldNum;
			Mnemonic = SharedConstants.NoMnemonic;
			// Refine runs after FieldNumber and RecordType are set because it hands both to each
			// child. It is sealed, so no subclass can change what this constructor calls.
			Refine();
		}
		#endregion
		#region Methods

		public sealed override void Refine()
		{
			foreach (var child in RootNode.Elements().Cast<XElement>().Where(child => child.FullyQualifiedName() != SharedConstants.CommentId))
			{
				Elements.Add(new Type02_UserDefinedDomainOrOtherDetail(child, RecordType, FieldNumber));
			}
		}
		#endregion
	}
}
