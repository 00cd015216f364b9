/*
 * Reads a Type-4 fingerprint image container from its XML node. The XML-node constructor first
 * records the seven element names the container must hold, then calls Parse. Parse walks the child
 * nodes in document order and appends one typed element per recognised name to Elements. Comment
 * nodes are dropped, and any other child becomes an UndefinedElement tagged with this container's
 * Info, so no child is discarded. The nested position element is a container of its own, and it
 * parses itself the same way when it is constructed here.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.FingerprintImageImpressionCaptureCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.FingerprintImagePosition;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.ImageCompressionAlgorithmCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.ImageHorizontalLineLengthPixelQuantity;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.ImageVerticalLineLengthPixelQuantity;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage
{
    /// <summary>
    /// XmlInclude tells XmlSerializer which derived types may appear where a base type is declared.
    /// Each type that Parse can add is listed here, so a new branch in Parse needs a matching
    /// entry.
    /// </summary>
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1403:FileMayOnlyContainASingleNamespace", Justification = "Reviewed. Suppression is OK here.")]
    [XmlInclude(typeof(Type04_ImageCompressionAlgorithmCode))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type04_ImageCaptureDetail))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(FingerprintImagePosition.FingerprintImagePosition))]
    [XmlInclude(typeof(Type04_ImageVerticalLineLengthPixelQuantity))]
    [XmlInclude(typeof(Type04_ImageHorizontalLineLengthPixelQuantity))]
    [XmlInclude(typeof(Type04_FingerprintImageImpressionCaptureCategoryCode))]
    public class FingerprintImage : ContainerElement
    {
        /// <summary>
        /// Name and namespace used to recognise this element; they are also passed as the parent of
        /// every UndefinedElement built from its children.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("FingerprintImage", Xml_Namespace.Biom);

        public FingerprintImage()
        {
        }

        public FingerprintImage(XmlNode root, uint recType) : base(root, recType)
        {
            // The horizontal and vertical entries use the base classes' Info, the same names Parse
            // matches on, while Parse builds the Type04 subclasses for them.
            MandatoryElements = new List<Xml_Information>
            {
                BinaryBase64ObjectBase.Info,
                Type04_ImageCaptureDetail.Info,
                Type04_ImageCompressionAlgorithmCode.Info,
                ImageHorizontalLineLengthPixelQuantityBase.Info,
                ImageVerticalLineLengthPixelQuantityBase.Info,
                FingerprintImagePosition.FingerprintImagePosition.Info,
                Type04_FingerprintImageImpressionCaptureCategoryCode.Info
            };
            // Parse runs inside the constructor. Because it is sealed, a subclass cannot
            // substitute an override that would run before the subclass's own constructor body.
            Parse();
        }

        public sealed override void Parse()
        {
            // Names are compared with XmlNode.Name by exact string equality. A repeated child is
            // appended again rather than merged, so Elements mirrors the document's order and
            // count.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new BinaryBase64ObjectBase(node, RecordType, 9));
                }
                else if (node.Name == Type04_ImageCaptureDetail.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type04_ImageCaptureDetail(node, RecordType));
                }
                else if (node.Name == Type04_ImageCompressionAlgorithmCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type04_ImageCompressionAlgorithmCode(node, RecordType));
                }
                else if (node.Name == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type04_ImageHorizontalLineLengthPixelQuantity(node, RecordType));
                }
                else if (node.Name == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type04_ImageVerticalLineLengthPixelQuantity(node, RecordType));
                }
                else if (node.Name == FingerprintImagePosition.FingerprintImagePosition.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new FingerprintImagePosition.FingerprintImagePosition(node, RecordType));
                }
                else if (node.Name == Type04_FingerprintImageImpressionCaptureCategoryCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type04_FingerprintImageImpressionCaptureCategoryCode(node, RecordType));
                }
                else if (node.Name == An2K11_Xml.CommentId)
                {
                    // Comments produce no element, so they never appear in Elements, not even as
                    // undefined content.
                    continue;
                }
                else
                {
                    // Every unmatched child, whether an unknown element or another node type, is
                    // kept as undefined with this container as its parent.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
