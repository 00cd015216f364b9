/*
 * Parses one PalmprintImage XML element into typed child wrappers and keeps them in the inherited
 * Elements collection for validation and serialization. The constructor sets cardinality and the
 * list of required children, then calls Refine, which walks the element's direct XML children and
 * picks a wrapper class by comparing each node name with the Info of a known type. Any child that
 * matches no known name and is not the comment node becomes an UndefinedElement. GetIdcCompElement
 * then reads the parsed palm position code back out of Elements.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.FingerprintImageMajorCasePrint;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.ImageCompressionAlgorithmText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.FingerprintImageImpressionCaptureCategoryCode;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.PalmprintImage
{
    /// <summary>
    /// XmlSerializer only recognizes derived types stored under a base-typed member if they are
    /// declared here, so every class that Refine can place in Elements needs an entry.
    /// </summary>
    [XmlInclude(typeof(Type13_FingerprintImageMajorCasePrint))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(Type13_PalmprintImageQuality))]
    [XmlInclude(typeof(ImageBitsPerPixelQuantityBase))]
    [XmlInclude(typeof(Type13_ImageCaptureDetail))]
    [XmlInclude(typeof(ImageCommentTextBase))]
    [XmlInclude(typeof(Type13_ImageCompressionAlgorithmText))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(Type13_PalmPositionCode))]
    [XmlInclude(typeof(Type13_FingerprintImageImpressionCaptureCategoryCode))]
    public class Type13_PalmprintImage : ContainerElement
	{
        /// <summary>
        /// Refine's name comparisons rely on this name and namespace, and unknown children are
        /// tagged with this Info as their parent.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("PalmprintImage", Xml_Namespace.Biom);

        /// <summary>
        /// Blank constructor. To only be used for prototype instantiation.
        /// </summary>
        public Type13_PalmprintImage() { }

        public Type13_PalmprintImage(XmlNode root, uint recType)
            : base(root, recType)
        {
            // The PalmprintImage element is optional, and it may appear at most once in its
            // record.
            CardinalityMin = 0;
            CardinalityMax = 1;
            // These eleven entries are the required children. ImageCommentText,
            // FingerprintImageMajorCasePrint and PalmprintImageQuality are parsed by Refine but
            // are not listed, so they are optional.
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
				PalmPositionCodeBase.Info,
			};
            // Refine must run last, after the cardinality and mandatory list are set. It reads
            // RootNode and RecordType, which the base constructor must already have filled.
            Refine();
        }

        /// <summary>
        /// Because the method is sealed, a subclass cannot replace the parsing that the constructor
        /// calls. It only appends to Elements and never clears it, so each call adds one wrapper
        /// for every child node it visits.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    // The binary image object is the only child here built with an explicit field
                    // number, 999, passed as the third argument.
                    Elements.Add(new BinaryBase64ObjectBase(node, RecordType, 999));
                }
                else if (node.Name == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageBitsPerPixelQuantityBase(node, RecordType));
                }
                else if (node.Name == Type13_ImageCaptureDetail.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type13_ImageCaptureDetail(node, RecordType));
                }
                else if (node.Name == ImageCommentTextBase.Info.FullyQualifiedElementName)
                {
                    // The comment text wrapper gets field number 20 from this call instead of a
                    // value fixed inside its own class.
                    Elements.Add(new ImageCommentTextBase(node, RecordType, 20));
                }
                else if (node.Name == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
                {
                    // The match uses the base class's element name, but a Type13-specific subclass
                    // is created, so Type13 rules apply to this child.
                    Elements.Add(new Type13_ImageCompressionAlgorithmText(node, RecordType));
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
                else if (node.Name == FingerprintImageImpressionCaptureCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type13_FingerprintImageImpressionCaptureCategoryCode(node, RecordType));
                }
                else if (node.Name == PalmPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    // Type13_PalmPositionCode sets field number 13 itself. The "FGP" mnemonic
                    // passed here is the same value the base constructor sets, so it stays FGP.
                    Elements.Add(new Type13_PalmPositionCode(node, RecordType, "FGP"));
                }
                else if (node.Name == Type13_FingerprintImageMajorCasePrint.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type13_FingerprintImageMajorCasePrint(node, RecordType));
                }
                else if (node.Name == Type13_PalmprintImageQuality.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type13_PalmprintImageQuality(node, RecordType));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // An unrecognized child is kept rather than dropped, so its presence can still
                    // be reported against this container.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
        /// <summary>
        /// Returns the first Elements entry that matches PalmPositionCodeBase.Info as a
        /// ValueElement. It returns null when Refine found no such child.
        /// </summary>
        public ValueElement GetIdcCompElement()
        {
            return this.GetElementsByNameAndType<ValueElement>(PalmPositionCodeBase.Info, false).FirstOrDefault();
        }
    }
}
