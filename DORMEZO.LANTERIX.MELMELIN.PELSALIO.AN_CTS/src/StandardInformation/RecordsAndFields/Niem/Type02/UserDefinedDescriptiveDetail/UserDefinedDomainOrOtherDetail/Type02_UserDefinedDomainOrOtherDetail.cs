/*
 * Represents any element nested under a user-defined descriptive detail, at any depth. Each
 * instance wraps its XML node, fixes record type 2 and the field number passed from its parent,
 * and builds its own child instances in the constructor, so the object tree mirrors the XML.
 * Testing only adds an informational reminder about user-defined namespaces.
 */
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type02.UserDefinedDescriptiveDetail.UserDefinedDomainOrOtherDetail
{
	[XmlInclude(typeof(Type02_UserDefinedDomainOrOtherDetail))]
	public class Type02_UserDefinedDomainOrOtherDetail : FieldTypeElement
	{
		#region Constructor(s)
		public Type02_UserDefinedDomainOrOtherDetail()
		{
		}
		public Type02_UserDefinedDomainOrOtherDetail(XElement root, uint recType, uint fldNum)
			: base(root, recType)
		{
			// The passed recType goes to the base and is then replaced by the Type-2 record
			// number; fldNum comes from the parent, so every level under a detail shares its field
			// number.
			RecordType = Type02PackageDescriptiveTextRecord.RecType;
			FieldNumber = fldNum;

			Mnemonic = SharedConstants.NoMnemonic;
			Refine();
		}
		#endregion

		#region Methods

		/// <summary>
		/// This is called from the constructor, like the parent detail, so children appear
		/// at every nesting level.
		/// </summary>
		public override void Refine()
		{
			// Recursion stops at elements that have no child elements; comment children are
			// skipped at each level.
			foreach (var child in RootNode.Elements().Cast<XElement>().Where(child => child.FullyQualifiedName() != SharedConstants.CommentId))
			{
				Elements.Add(new Type02_UserDefinedDomainOrOtherDetail(child, RecordType, FieldNumber));
			}
		}

		/// <summary>
		/// Emits an L1 Message for each instance after the base tests, whatever the content, so
		/// three nested elements yield three such messages.
		/// </summary>
		public override void Test()
		{
			base.Test();
			var testName = TestNameFormat("User-Defined");
			Results.Add(new Result(eLevel.L1, testName, eResult.Message, $"<{RootNode.FullyQualifiedName()}> must be user-defined in a separate, user-declared namespace and must follow NIEM rules."));
		}
		#endregion
	}
}
