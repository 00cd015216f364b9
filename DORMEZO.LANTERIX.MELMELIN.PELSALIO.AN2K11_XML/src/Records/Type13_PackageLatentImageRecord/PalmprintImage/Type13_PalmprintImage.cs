/*
 * Reads a Type-13 palmprint image container from XML into typed child elements. The constructor
 * sets the container's cardinality and mandatory-element list, then calls Parse. Parse walks the
 * child nodes in document order, chooses a concrete element class by comparing each child's name
 * with a known Info name, and appends the result to Elements. Unknown children become
 * UndefinedElement entries tied to this container's Info, and comment nodes are skipped.
 * GetIdcCompElement then looks up the palm position code among the parsed elements.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.FingerprintImageImpressionCaptureCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.FingerprintImageMajorCasePrint;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.ImageCompressionAlgorithmText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UnsupportedRecord;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.PalmprintImage
{
    
    /// <summary>
    /// XmlSerializer needs each concrete type that can appear in Elements declared here, so a new
    /// branch in Parse that builds another type needs a matching attribute.
    /// </summary>
    [XmlInclude(typeof(ImageBitsPerPixelQuantityBase))]
    [XmlInclude(typeof(ImageCommentTextBase))]
    [XmlInclude(typeof(Type13_PalmPositionCode))]
    [XmlInclude(typeof(Type13_FingerprintImageMajorCasePrint))]
    [XmlInclude(typeof(Type13_PalmprintImageQuality))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type13_ImageCompressionAlgorithmText))]
    [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(Type13_ImageCaptureDetail))]
    [XmlInclude(typeof(Type13_FingerprintImageImpressionCaptureCategoryCode))]
    public class Type13_PalmprintImage : ContainerElement
    {
        #region Fields

        /// <summary>
        /// Info is the name given to UndefinedElement as the parent of any child that Parse does
        /// not recognise.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("PalmprintImage", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Type13_PalmprintImage() { }
        /// <summary>
        /// Constructor that takes a string and a record type.  The string must contain an XmlNode version
        /// of the PalmprintImage element.
        /// <param name="root">The root XmlNode of the PalmprintImage element</param>
        /// <param name="recordType">The type of the ANSI/PELSALIO record</param>
        /// </summary>
        public Type13_PalmprintImage(XmlNode root, uint recType)
            : base(root, recType)
        {
            // As a container, it sets no FieldNumber or Mnemonic; it may be absent or appear once.
            CardinalityMin = 0;
            CardinalityMax = 1;
            // Eleven children are declared mandatory. The comment text, major case print and
            // palmprint quality children are parsed but are not on this list. Compression,
            // impression category and palm position are listed under their base Info names, the
            // same names Parse matches on.
            MandatoryElements = new System.Collections.Generic.List<Xml_Information>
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
                    PalmPositionCodeBase.Info
                };
            // Parse runs last, after the metadata above is set, and fills Elements from RootNode.
            Parse();
        }


        #endregion


        #region Methods
        /// <summary>
        /// Parse only appends to Elements and never clears it, so calling it again on the same
        /// instance adds a second copy of every child.
        /// </summary>
        public sealed override void Parse()
        {
            // Each child is matched once, top to bottom, and added in document order; a repeated
            // child such as two position codes yields two entries.
            foreach (XmlNode e in RootNode.ChildNodes)
            {
                // The binary object and comment text constructors take an explicit number, 999 and
                // 20 here, because this container has no FieldNumber of its own to pass. For
                // compression, impression category and palm position, the name is matched through
                // the shared base Info, but the Type13_ class is what is built and stored in
                // Elements.
                if (e.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                    Elements.Add(new BinaryBase64ObjectBase(e, RecordType, 999));

                else if (e.Name == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageBitsPerPixelQuantityBase(e, RecordType));

                else if (e.Name == Type13_ImageCaptureDetail.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_ImageCaptureDetail(e, RecordType));

                else if (e.Name == ImageCommentTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageCommentTextBase(e, RecordType, 20));

                else if (e.Name == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_ImageCompressionAlgorithmText(e, RecordType));

                else if (e.Name == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(e, RecordType));

                else if (e.Name == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageHorizontalPixelDensityValueBase(e, RecordType));

                else if (e.Name == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageScaleUnitsCodeBase(e, RecordType));

                else if (e.Name == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(e, RecordType));

                else if (e.Name == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageVerticalPixelDensityValueBase(e, RecordType));

                else if (e.Name == FingerprintImageImpressionCaptureCategoryCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_FingerprintImageImpressionCaptureCategoryCode(e, RecordType));

                else if (e.Name == PalmPositionCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_PalmPositionCode(e, RecordType, "FGP"));

                else if (e.Name == Type13_FingerprintImageMajorCasePrint.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_FingerprintImageMajorCasePrint(e, RecordType));

                else if (e.Name == Type13_PalmprintImageQuality.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_PalmprintImageQuality(e, RecordType));

                else if (e.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UndefinedElement(e, Info, RecordType));
            }
        }
        /// <summary>
        /// Returns the palm position code child as a ValueElement, or null when no element matches
        /// PalmPositionCodeBase.Info and ValueElement; with several matches only the first is
        /// returned.
        /// </summary>
        public ValueElement GetIdcCompElement()
        {
            // The lookup uses PalmPositionCodeBase.Info, the same name Parse matches when it
            // builds Type13_PalmPositionCode.
            return GetElementsByNameAndType<ValueElement>(PalmPositionCodeBase.Info)
                .FirstOrDefault();
        }

        #endregion
    }
}
