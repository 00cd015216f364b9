/*
 * Builds a palmprint image container from an XML node. The constructor first records which
 * children are mandatory. It then walks every child node once and wraps each in a typed element
 * chosen by its exact qualified name, appending it to the inherited Elements list. Children with
 * no matching name become UndefinedElement entries, except those named An2K11_Xml.CommentId, which
 * are dropped. GetIdcCompElement reads back from that list, so it only sees what Parse added.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type15_PackagePalmprintImageRecord.PalmprintImage.FingerprintImageImpressionCaptureCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type15_PackagePalmprintImageRecord.PalmprintImage.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type15_PackagePalmprintImageRecord.PalmprintImage.PalmprintImageMissingArea;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type15_PackagePalmprintImageRecord.PalmprintImage
{
    /// <summary>
    /// XmlInclude registers each concrete element type that Parse may place in the inherited
    /// element collection, so XmlSerializer recognizes those derived types when this container is
    /// serialized. A new branch in Parse that creates another type needs a matching attribute here.
    /// </summary>
    [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof(Type15_PalmprintImageQuality))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type15_FingerprintImageImpressionCaptureCategoryCode))]
    [XmlInclude(typeof(ImageCompressionAlgorithmTextBase))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(ImageBitsPerPixelQuantityBase))]
    [XmlInclude(typeof(Type15_ImageCaptureDetail))]
    [XmlInclude(typeof(ImageCommentTextBase))]
    [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(Type15_PalmprintImageMissingArea))]
    [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(Type15_PalmPositionCode))]
    public class Type15_PalmprintImage : ContainerElement
    {
        #region Constructors

        /// <summary>
        ///     Serialization constructor.
        /// </summary>
        public Type15_PalmprintImage()
        {
        }

        /// <summary>
        ///     Constructor for the Type15_PalmprintImage.
        /// </summary>
        /// <param name="root">The XML root node for this item.</param>
        /// <param name="recType">Xml record type</param>
        public Type15_PalmprintImage(XmlNode root, uint recType)
            : base(root, recType)
        {
            // The mandatory list is assigned before Parse runs, so it is already in place when the
            // children are read. It names the base Info objects for the capture category and palm
            // position codes, the same ones Parse matches names against, although Parse builds the
            // Type15_ subclasses for them.
            MandatoryElements = new List<Xml_Information>
                                {
                                    Type15_ImageCaptureDetail.Info,
                                    FingerprintImageImpressionCaptureCategoryCodeBase.Info,
                                    PalmPositionCodeBase.Info
                                };
            // Parse is sealed, so this call from the constructor always runs the version below,
            // and no subclass override can run before its own constructor body.
            Parse();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        ///     Parse the XML element.
        /// </summary>
        public sealed override void Parse()
        {
            // Children are handled in document order and each becomes at most one entry, so
            // Elements keeps the XML order. Two children with the same name each get their own
            // entry. Elements is appended to and never cleared, so calling Parse again adds a
            // second copy of every entry.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                // Names are compared with string.Equals, which is exact and case-sensitive, and
                // the first matching branch wins. Object initializers run after each constructor,
                // so CardinalityMin 0 and CardinalityMax 1 replace whatever the constructor set,
                // while branches without an initializer keep the constructor's values. These
                // values are recorded on the element, not checked in this loop. Extra numeric and
                // string arguments are passed to some constructors unchanged. A child matching no
                // name falls to the last branch and becomes an UndefinedElement tagged with this
                // container's Info, unless its name equals An2K11_Xml.CommentId.
                if (node.Name.Equals(BinaryBase64ObjectBase.Info.FullyQualifiedElementName))
                    Elements.Add(new BinaryBase64ObjectBase(node, RecordType, 999) {CardinalityMin = 0, CardinalityMax = 1});
                else if (node.Name.Equals(ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName))
                    Elements.Add(new ImageBitsPerPixelQuantityBase(node, RecordType) {CardinalityMin = 0, CardinalityMax = 1});
                else if (node.Name.Equals(Type15_ImageCaptureDetail.Info.FullyQualifiedElementName))
                    Elements.Add(new Type15_ImageCaptureDetail(node, RecordType));
                else if (node.Name.Equals(ImageCommentTextBase.Info.FullyQualifiedElementName))
                    Elements.Add(new ImageCommentTextBase(node, RecordType, 20));
                else if (node.Name.Equals(ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName))
                    Elements.Add(new ImageCompressionAlgorithmTextBase(node, RecordType) {CardinalityMin = 0, CardinalityMax = 1});
                else if (node.Name.Equals(ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName))
                    Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(node, RecordType) {CardinalityMin = 0, CardinalityMax = 1});
                else if (node.Name.Equals(ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName))
                    Elements.Add(new ImageHorizontalPixelDensityValueBase(node, RecordType) {CardinalityMin = 0, CardinalityMax = 1});
                else if (node.Name.Equals(ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName))
                    Elements.Add(new ImageScaleUnitsCodeBase(node, RecordType) {CardinalityMin = 0, CardinalityMax = 1});
                else if (node.Name.Equals(ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName))
                    Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(node, RecordType) {CardinalityMin = 0, CardinalityMax = 1});
                else if (node.Name.Equals(ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName))
                    Elements.Add(new ImageVerticalPixelDensityValueBase(node, RecordType) {CardinalityMin = 0, CardinalityMax = 1});
                else if (node.Name.Equals(FingerprintImageImpressionCaptureCategoryCodeBase.Info.FullyQualifiedElementName))
                    Elements.Add(new Type15_FingerprintImageImpressionCaptureCategoryCode(node, RecordType));
                else if (node.Name.Equals(PalmPositionCodeBase.Info.FullyQualifiedElementName))
                    Elements.Add(new Type15_PalmPositionCode(node, RecordType, 13, "FGP"));
                else if (node.Name.Equals(Type15_PalmprintImageMissingArea.Info.FullyQualifiedElementName))
                    Elements.Add(new Type15_PalmprintImageMissingArea(node, RecordType));
                else if (node.Name.Equals(Type15_PalmprintImageQuality.Info.FullyQualifiedElementName))
                    Elements.Add(new Type15_PalmprintImageQuality(node, RecordType));
                else if (!node.Name.Equals(An2K11_Xml.CommentId))
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }

        /// <summary>
        ///     Get the image component element.
        /// </summary>
        /// <returns>The IDC component element.</returns>
        public ValueElement GetIdcCompElement()
        {
            // Despite the summary, this returns the first element whose name matches
            // PalmPositionCodeBase.Info, typed as ValueElement. It returns null when no such child
            // was parsed, for example when the XML has no palm position code.
            return GetElementsByNameAndType<ValueElement>(PalmPositionCodeBase.Info, false).FirstOrDefault();
        }

        #endregion

        #region Members

        /// <summary>
        ///     PalmprintImage XML_Information class.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("PalmprintImage",
            Xml_Namespace.Biom);

        #endregion
    }
}
