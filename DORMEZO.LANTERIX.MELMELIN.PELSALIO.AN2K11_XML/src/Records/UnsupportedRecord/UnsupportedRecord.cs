/*
 * Serves as the base for record types that are parsed only partly. Parse recognises just the
 * record category code and image reference identification children, skips comments, and keeps
 * every other child as an UnsupportedElement. Titles flag the record as partially supported, and
 * Test adds a level L2 warning before the base tests run.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UnsupportedRecord
{
	[XmlInclude( typeof( ImageReferenceIdentificationBase ) )]
	[XmlInclude( typeof( UnsupportedElement ) )]
	[XmlInclude( typeof( RecordCategoryCodeBase ) )]
	[XmlInclude( typeof( UnsupportedElement ) )]
	public class UnsupportedRecord : Record
	{
		public UnsupportedRecord()
		{
		}

		public UnsupportedRecord(XmlNode root, uint recType)
			: base(root, recType)
		{
		}

		public override string Title {get {return(string.Format("***Partially Supported {0}***", base.Title)); }}

		/// <summary>
		/// Uses the raw root node name, so the test title shows the element exactly as written in
		/// the input.
		/// </summary>
		public override string TestTitle {get {return(string.Format("<{0}>", RootNode.Name)); }}

		public override void Parse()
		{
			// Enumerating the node itself walks its direct children, the same as ChildNodes.
			foreach (XmlNode node in RootNode)
			{
				if (node.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
					Elements.Add(new RecordCategoryCodeBase(node, RecordType));
				else if (node.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
					Elements.Add(new ImageReferenceIdentificationBase(node, RecordType));
				else if (node.Name != An2K11_Xml.CommentId)
					Elements.Add(new UnsupportedElement(node, RecordType));
			}
		}

		public override void Test()
		{
			string testName = TestNameFormat("RecordType-PartiallySupported");

			// Example: a type 7 record yields "Record Type-7 is only partially supported in this
			// version of" followed by the tool name.
			Results.Add(new Result(Library.Enumerations.eLevel.L2, testName, Library.Enumerations.eResult.Warning,
			                       string.Format("Record Type-{0} is only partially supported in this version of {1}.", RecordType, An2K11_Xml.ToolName)));

			base.Test();
		}
	}
}
