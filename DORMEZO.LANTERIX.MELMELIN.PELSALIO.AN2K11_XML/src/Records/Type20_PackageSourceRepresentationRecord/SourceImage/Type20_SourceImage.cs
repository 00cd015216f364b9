/*
 * Builds the source-image container: the constructor hands the node to the base class and parses
 * its children at once. Each child is matched by exact name against one known element's Info, in a
 * fixed chain, and becomes that element type, built with the record type and any per-element
 * arguments. Comment nodes are skipped, and anything else becomes an UnsupportedElement. The
 * compression text uses the base element with its table check, not the Type17 variant.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ImageSegment;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type20_PackageSourceRepresentationRecord.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UnsupportedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type20_PackageSourceRepresentationRecord.SourceImage
{
	/// <summary>
	/// Each of the twelve types Parse can add to Elements is listed here, so XmlSerializer can
	/// handle those derived types when the container is serialized.
	/// </summary>
	[XmlInclude( typeof( ImageVerticalLineLengthPixelQuantityBase ) )]
	[XmlInclude( typeof( ImageCompressionAlgorithmTextBase ) )]
	[XmlInclude( typeof( UnsupportedElement ) )]
	[XmlInclude( typeof( BinaryBase64ObjectBase ) )]
	[XmlInclude( typeof( ImageBitsPerPixelQuantityBase ) )]
	[XmlInclude( typeof( Type20_ImageCaptureDetail ) )]
	[XmlInclude( typeof( ImageColorSpaceCodeBase ) )]
	[XmlInclude( typeof( ImageHorizontalLineLengthPixelQuantityBase ) )]
	[XmlInclude( typeof( ImageSegmentBase ) )]
	[XmlInclude( typeof( ImageScaleUnitsCodeBase ) )]
	[XmlInclude( typeof( ImageHorizontalPixelDensityValueBase ) )]
	[XmlInclude( typeof( ImageVerticalPixelDensityValueBase ) )]
	public class Type20_SourceImage : ContainerElement
	{
		public static readonly Xml_Information Info = new Xml_Information("SourceImage", Xml_Namespace.Biom);

		public Type20_SourceImage()
		{
		}

		public Type20_SourceImage(XmlNode root, uint recType)
			: base(root, recType)
		{
			Parse();
		}

		/// <summary>
		/// Sealed because the constructor calls it. The first matching name wins, and names are
		/// compared exactly, so a child whose name differs only in prefix or case falls through to
		/// UnsupportedElement.
		/// </summary>
		public sealed override void Parse()
		{
			foreach (XmlNode node in RootNode.ChildNodes)
			{
				if (node.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
					Elements.Add(new BinaryBase64ObjectBase(node, RecordType, 999));
				else if (node.Name == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName)
					Elements.Add(new ImageBitsPerPixelQuantityBase(node, RecordType));
				else if (node.Name == Type20_ImageCaptureDetail.Info.FullyQualifiedElementName)
					Elements.Add(new Type20_ImageCaptureDetail(node, RecordType));
				else if (node.Name == ImageColorSpaceCodeBase.Info.FullyQualifiedElementName)
					Elements.Add(new ImageColorSpaceCodeBase(node, RecordType, 13));
				else if (node.Name == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
					Elements.Add(new ImageCompressionAlgorithmTextBase(node, RecordType));
				else if (node.Name == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
					Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(node, RecordType));
				else if (node.Name == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
					Elements.Add(new ImageHorizontalPixelDensityValueBase(node, RecordType, 9, "HPS"));
				else if (node.Name == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
					Elements.Add(new ImageScaleUnitsCodeBase(node, RecordType));
				else if (node.Name == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
					Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(node, RecordType));
				else if (node.Name == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
					Elements.Add(new ImageVerticalPixelDensityValueBase(node, RecordType, 10, "VPS"));
				else if (node.Name == ImageSegmentBase.Info.FullyQualifiedElementName)
					Elements.Add(new ImageSegmentBase(node, RecordType, "RTV"));
				else if (node.Name != An2K11_Xml.CommentId)
					Elements.Add(new UnsupportedElement(node, RecordType));
			}
		}
	}
}
