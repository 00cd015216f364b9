/*
 * Represents a friction ridge image container and turns its XML children into typed elements. The
 * constructor sets cardinality and eleven mandatory child names, then calls Parse. Parse matches
 * each child node's name against fourteen known Info names and adds the corresponding element to
 * Elements. Comment nodes are skipped, and anything else becomes an UndefinedElement.
 * GetIdcCompElement reads the parsed position code back out of Elements, so it finds something
 * only when the object was built through the XmlNode constructor, since only that constructor
 * calls Parse.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.FingerprintImageImpressionCaptureCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.FingerprintImageMajorCasePrint;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.ImageCompressionAlgorithmText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.FrictionRidgeImage
{
    /// <summary>
    /// Lists the concrete element types that XmlSerializer may meet in Elements when it writes this
    /// container out.
    /// </summary>
    [XmlInclude(typeof(ImageBitsPerPixelQuantityBase))]
    [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(Type13_ImageCaptureDetail))]
    [XmlInclude(typeof(ImageCommentTextBase))]
    [XmlInclude(typeof(Type13_ImageCompressionAlgorithmText))]
    [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(Type13_FingerprintImageMajorCasePrint))]
    [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type13_FrictionRidgePositionCode))]
    [XmlInclude(typeof(Type13_FrictionRidgeImageQuality))]
    public class Type13_FrictionRidgeImage : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FrictionRidgeImage", Xml_Namespace.Biom);

        public Type13_FrictionRidgeImage()
        {
        }

        public Type13_FrictionRidgeImage(System.Xml.XmlNode root, uint recType)
            : base(root, recType)
        {
            // No FieldNumber or Mnemonic is set here. This container carries only cardinality and
            // the mandatory list.
            CardinalityMin = 0;
            CardinalityMax = 1;
            // Comment text, major case print and image quality are parsed below but are absent
            // from this list, so they are optional children.
            MandatoryElements = new List<Xml_Information>
            {
                BinaryBase64ObjectBase.Info,
                ImageBitsPerPixelQuantityBase.Info,
                Type13_ImageCaptureDetail.Info,
                ImageCompressionAlgorithmTextBase.Info,
                ImageHorizontalLineLengthPixelQuantityBase.Info,
                ImageHorizontalPixelDensityValueBase.Info,
                ImageScaleUnitsCodeBase.Info,
                ImageVerticalLineLengthPixelQuantityBase.Info,
                ImageVerticalPixelDensityValueBase.Info,
                FingerprintImageImpressionCaptureCategoryCodeBase.Info,
                Type13_FrictionRidgePositionCode.Info,
            };
            // Called last so that RecordType and the mandatory list are in place before any child
            // is built.
            Parse();
        }

        public sealed override void Parse()
        {
            foreach (var e in RootNode.ChildNodes.Cast<System.Xml.XmlNode>())
            {
                if (e.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new BinaryBase64ObjectBase(e, RecordType, 999));
                }
                else if (e.Name == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageBitsPerPixelQuantityBase(e, RecordType));
                }
                else if (e.Name == Type13_ImageCaptureDetail.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type13_ImageCaptureDetail(e, RecordType));
                }
                else if (e.Name == ImageCommentTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageCommentTextBase(e, RecordType, 20));
                }
                else if (e.Name == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
                {
                    // The name is matched through ImageCompressionAlgorithmTextBase.Info, but the
                    // record-specific Type13_ImageCompressionAlgorithmText is created. The Type13
                    // variant, not the base, therefore ends up in Elements.
                    Elements.Add(new Type13_ImageCompressionAlgorithmText(e, RecordType));
                }
                else if (e.Name == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(e, RecordType));
                }
                else if (e.Name == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHorizontalPixelDensityValueBase(e, RecordType));
                }
                else if (e.Name == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageScaleUnitsCodeBase(e, RecordType));
                }
                else if (e.Name == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(e, RecordType));
                }
                else if (e.Name == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageVerticalPixelDensityValueBase(e, RecordType));
                }
                else if (e.Name == FingerprintImageImpressionCaptureCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    // Same pattern as above: the node is matched by the base type's Info name and
                    // built as the Type13 variant.
                    Elements.Add(new Type13_FingerprintImageImpressionCaptureCategoryCode(e, RecordType));
                }
                else if (e.Name == Type13_FrictionRidgePositionCode.Info.FullyQualifiedElementName)
                {
                    // This is the element that GetIdcCompElement looks up. It receives RecordType
                    // and the string "FGP".
                    Elements.Add(new Type13_FrictionRidgePositionCode(e, RecordType,"FGP"));
                }
                else if (e.Name == Type13_FingerprintImageMajorCasePrint.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type13_FingerprintImageMajorCasePrint(e, RecordType));
                }
                else if (e.Name == Type13_FrictionRidgeImageQuality.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type13_FrictionRidgeImageQuality(e, RecordType));
                }
                else if (e.Name != An2K11_Xml.CommentId)
                {
                    Elements.Add(new UndefinedElement(e, Info, RecordType));
                }
            }
        }

        /// <summary>
        /// Returns the first child matching the friction ridge position code Info as a
        /// ValueElement, or null through FirstOrDefault when there is none. If position codes
        /// repeat, only the first is returned.
        /// </summary>
        public ValueElement GetIdcCompElement()
        {
            return GetElementsByNameAndType<ValueElement>(Type13_FrictionRidgePositionCode.Info, false).FirstOrDefault();
        }
    }
}
