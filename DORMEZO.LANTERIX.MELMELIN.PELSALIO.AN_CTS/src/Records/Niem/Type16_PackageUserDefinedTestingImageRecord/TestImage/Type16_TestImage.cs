/*
 * Builds the TestImage container element in the Biom namespace from an XmlNode. The XmlNode
 * constructor calls Refine, which maps each direct child by fully qualified name to a typed
 * element and appends it to Elements in document order. An ImageCaptureDetail child is built as
 * Type16_ImageCaptureDetail, whose own constructor refines its children, so the whole subtree is
 * parsed in one pass. Unmatched children that are not comments become UnsupportedElement entries.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type16_PackageUserDefinedTestingImageRecord.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type16_PackageUserDefinedTestingImageRecord.TestImage
{
    /// <summary>
    /// Type 16 Fields 16.010 - 16.027
    /// Niem.Xml.Namespace.BIOM
    /// </summary>
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(ImageCompressionAlgorithmTextBase))]
    [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(ImageBitsPerPixelQuantityBase))]
    [XmlInclude(typeof(Type16_ImageCaptureDetail))]
    [XmlInclude(typeof(ImageCommentTextBase))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    public class Type16_TestImage : ContainerElement
    {
        /// <summary>
        /// Type16PackageUserDefinedTestingImageRecord.Refine compares against this to recognise a
        /// TestImage child of the record.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("TestImage", Utilities.NiemUtils.Xml_Namespace.Biom);

        public Type16_TestImage()
        {
        }

        public Type16_TestImage(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Refine runs only once base(root, recType) has completed; with no child nodes it adds
            // nothing.
            Refine();
        }

        public sealed override void Refine()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    // The binary object and the comment text are the only children here given an
                    // extra integer argument, 999 here and 20 for the comment. The other types get
                    // only the node and record type.
                    Elements.Add(new BinaryBase64ObjectBase(node, RecordType, 999));
                }
                else if (node.Name == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageBitsPerPixelQuantityBase(node, RecordType));
                }
                else if (node.Name == Type16_ImageCaptureDetail.Info.FullyQualifiedElementName)
                {
                    // Constructing this child triggers its own Refine, so the nested
                    // capture-detail children are parsed here before the loop moves to the next
                    // sibling.
                    Elements.Add(new Type16_ImageCaptureDetail(node, RecordType));
                }
                else if (node.Name == ImageCommentTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageCommentTextBase(node, RecordType, 20));
                }
                else if (node.Name == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageCompressionAlgorithmTextBase(node, RecordType));
                }
                else if (node.Name == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(node, RecordType));
                }
                else if (node.Name == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHorizontalPixelDensityValueBase(node, RecordType));
                }
                else if (node.Name == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageScaleUnitsCodeBase(node, RecordType));
                }
                else if (node.Name == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(node, RecordType));
                }
                else if (node.Name == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageVerticalPixelDensityValueBase(node, RecordType));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // Here unknown children become UnsupportedElement, built from the node and
                    // record type alone. Type16_ImageCaptureDetail instead uses UndefinedElement
                    // with its Info. Comment nodes are still skipped.
                    Elements.Add(new UnsupportedElement(node, RecordType));
                }
            }
        }

    }
}
