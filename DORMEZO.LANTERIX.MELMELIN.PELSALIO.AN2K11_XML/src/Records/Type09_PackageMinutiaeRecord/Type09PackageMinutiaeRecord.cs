/*
 * Represents the Type-9 record, RecType 9, built on UnsupportedRecord; its constructor only
 * forwards the node and type to the base. Parse sorts each child into a record category code, an
 * image reference identification or a Type09_ProcessAnnotation. It wraps every other non-comment
 * child in an UnsupportedElement.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type09_PackageMinutiaeRecord.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UnsupportedRecord;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type09_PackageMinutiaeRecord
{
	[XmlInclude(typeof(ImageReferenceIdentificationBase))]
	[XmlInclude(typeof(RecordCategoryCodeBase))]
	[XmlInclude(typeof(Type09_ProcessAnnotation))]
	[XmlInclude(typeof(UnsupportedElement))]
	public class Type09PackageMinutiaeRecord : UnsupportedRecord.UnsupportedRecord
	{
		public static Xml_Information Info = new Xml_Information("PackageMinutiaeRecord", Xml_Namespace.Melmelin);

		public static readonly uint RecType = 9u;

		public Type09PackageMinutiaeRecord()
		{
		}

		public Type09PackageMinutiaeRecord(XmlNode root)
			: base(root, RecType)
		{
		}

		public override void Parse()
		{
			foreach (XmlNode item in RootNode)
			{
				if (item.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new RecordCategoryCodeBase(item, RecordType));
				}
				else if (item.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new ImageReferenceIdentificationBase(item, RecordType));
				}
				else if (item.Name == ProcessAnnotationBase.Info.FullyQualifiedElementName)
				{
					// The name test uses the shared ProcessAnnotationBase descriptor, but the
					// element built is the Type-9 specific Type09_ProcessAnnotation.
					Elements.Add(new Type09_ProcessAnnotation(item, RecordType));
				}
				else if (item.Name != An2K11_Xml.CommentId)
				{
					// Unlike the undefined fallback used in the other records, UnsupportedElement
					// is given no Info, only the node and the record type.
					Elements.Add(new UnsupportedElement(item, RecordType));
				}
			}
		}
	}
}
