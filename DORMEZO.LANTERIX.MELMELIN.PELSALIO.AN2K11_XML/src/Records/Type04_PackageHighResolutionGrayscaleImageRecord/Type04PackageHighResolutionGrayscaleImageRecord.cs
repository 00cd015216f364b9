/*
 * Represents the Type-4 record, whose RecType is 4. The constructor records that type and lists
 * record category code, image reference identification and fingerprint image as mandatory. Parse
 * sorts each child node into one of those three typed elements and keeps anything else except
 * comments as an UndefinedElement. Test runs the base tests and adds the mandatory-presence and
 * cardinality results. It then runs the image checks for uncompressed length, format, and the HLL,
 * VLL and CGA metadata matches.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ImageQuality;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type04_PackageHighResolutionGrayscaleImageRecord
{
	[XmlInclude(typeof(UndefinedElement))]
	[XmlInclude(typeof(RecordCategoryCodeBase))]
	[XmlInclude(typeof(ImageReferenceIdentificationBase))]
	[XmlInclude(typeof(FingerprintImage.FingerprintImage))]
	public class Type04PackageHighResolutionGrayscaleImageRecord : Record
	{
		public static Xml_Information Info = new Xml_Information("PackageHighResolutionGrayscaleImageRecord", Xml_Namespace.Melmelin);

		public static readonly uint RecType = 4u;

		public Type04PackageHighResolutionGrayscaleImageRecord()
		{
		}

		public Type04PackageHighResolutionGrayscaleImageRecord(XmlNode root)
			: base(root, RecType)
		{
			RecordType = RecType;
			MandatoryElements = new List<Xml_Information>
			{
				RecordCategoryCodeBase.Info,
				ImageReferenceIdentificationBase.Info,
				FingerprintImage.FingerprintImage.Info
			};
		}

		public override void Test()
		{
			base.Test();
			// These two results are added after base.Test and before the image checks, so they are
			// appended after anything base.Test adds to Results.
			base.Results.Add(TestMandatoryElementsPresent());
			base.Results.Add(TestCardinality());
			// binary is true for every image test: Type-4 describes its image the way the binary
			// records do (compression as a code).
			ImageFeatureTests.TestImageDataUncompressedLength(this, binary: true);
			ImageFeatureTests.TestImageFormatValid(this);
			ImageFeatureTests.TestMatchesImageMetadataHll(this, binary: true);
			ImageFeatureTests.TestMatchesImageMetadataVll(this, binary: true);
			ImageFeatureTests.TestMatchesImageMetadataCga(this, binary: true);
		}

		public override void Parse()
		{
			// Enumerating an XmlNode visits its direct child nodes, so only those children are
			// matched here.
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
				else if (item.Name == FingerprintImage.FingerprintImage.Info.FullyQualifiedElementName)
				{
					Elements.Add(new FingerprintImage.FingerprintImage(item, RecordType));
				}
				else if (item.Name != An2K11_Xml.CommentId)
				{
					// Unknown children are kept in Elements as UndefinedElement, tagged with this
					// record's Info.
					Elements.Add(new UndefinedElement(item, Info, RecordType));
				}
			}
		}
	}
}
