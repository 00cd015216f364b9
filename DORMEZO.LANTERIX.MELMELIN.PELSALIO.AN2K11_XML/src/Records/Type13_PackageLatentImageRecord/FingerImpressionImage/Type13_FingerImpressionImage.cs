/*
 * Builds the Type-13 finger impression image container from an XML node by turning each child node
 * into a typed element object. The wizard constructor sets a cardinality of zero or one and the
 * list of required child elements, then runs Parse, which matches each child's qualified name
 * against the known elements' static Info and adds the matching element to Elements. Comment nodes
 * are dropped and unrecognised nodes are kept as UndefinedElement. GetIdcCompElement later reads
 * the parsed Elements to find the finger position code.
 */
using System;
using System.Linq;

using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.FingerprintImageImpressionCaptureCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.FingerprintImageMajorCasePrint;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.ImageCompressionAlgorithmText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.FingerImpressionImage
{
    /// <summary>
    /// The class used for storing a node contained by PELSALIO-ANIB_EFS_Biometric_XML.
    /// Type-13 Package Latent Image Record.
    /// Finger Impression Image
    /// Type-13 Package Latent Image Record.Finger Impression Image is an ContainerElement.
    /// Type-13 Package Latent Image Record.Finger Impression Image is an Optional element of
    /// Type-13 Package Latent Image Record.
    /// Cardinality: [0,1].
    /// </summary>
    [XmlInclude(typeof(Type13_FingerprintImageQuality))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(ImageBitsPerPixelQuantityBase))]
    [XmlInclude(typeof(Type13_ImageCaptureDetail))]
    [XmlInclude(typeof(ImageCommentTextBase))]
    [XmlInclude(typeof(Type13_ImageCompressionAlgorithmText))]
    [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(Type13_FingerPositionCode))]
    [XmlInclude(typeof(Type13_FingerprintImageMajorCasePrint))]
    public class Type13_FingerImpressionImage : ContainerElement
    {
        
        #region Variables

        /// <summary>
        /// The Xml_Information Elements that apply to this class.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("FingerImpressionImage", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// The construction that is used by the parser.
        /// </summary>
        public Type13_FingerImpressionImage()
        {}

        /// <summary>
        /// The construction that is used by the Type13__Field construction wizard.
        /// </summary>
        /// <param name="root">The parent XmlNode that contains the node information.</param>
        /// <param name="recType">The Type-13 Record's ANSI/PELSALIO-MELMELIN Type.</param>
        public Type13_FingerImpressionImage(XmlNode root, uint recType) : base(root, recType)
        {
            #region Set Cardinality

            // The container may be absent or appear once, so a minimum of zero and a maximum of
            // one are stored for the count checks made elsewhere.
            CardinalityMin = 0;
            CardinalityMax = 1;

            #endregion

            #region Set Mandatory Elements

            // The required list holds eleven entries; the comment text, major case print and
            // quality elements that Parse also accepts are left out, so they stay optional. The
            // compression and capture category entries use the base classes' Info, which is also
            // what Parse matches on for those two elements.
            MandatoryElements = new List<Xml_Information>()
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
                FingerPositionCodeBase.Info
            };

            #endregion

            // Parse runs last because it reads RootNode and RecordType, which the base constructor
            // sets. Parse is sealed, so no subclass override can run here before that subclass's
            // own constructor has finished.
            Parse();
        }

        #endregion

        #region Parse

        /// <summary>
        /// This function is used to create this class's Elements.
        /// </summary>
        public sealed override void Parse()
        {
            // Children are handled in document order and nothing is de-duplicated. Two nodes with
            // the same name give two element objects, and the cardinality settings are left to
            // decide whether that is an error.
            foreach (XmlNode e in RootNode.ChildNodes)
            {
                // Each branch compares against a fully qualified name, so a child carrying the
                // same local name under another prefix falls through to UndefinedElement. Some
                // branches match on a base class's Info but build the Type-13 class: the
                // compression algorithm, capture category and finger position code. Fixed numbers
                // are also passed in: 999 for the binary object, 20 for the comment text and "FGP"
                // for the finger position code. The last branch skips comment nodes and wraps any
                // other node with this container's Info.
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
                else if (e.Name == FingerPositionCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_FingerPositionCode(e,RecordType,"FGP"));
                else if(e.Name == Type13_FingerprintImageMajorCasePrint.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_FingerprintImageMajorCasePrint(e,RecordType));
                else if(e.Name == Type13_FingerprintImageQuality.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_FingerprintImageQuality(e, RecordType));
                else if (e.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UndefinedElement(e, Info, RecordType));
            }
        }

        #endregion

        #region Utility

        /// <summary>
        /// Takes the elements whose name matches FingerPositionCodeBase.Info, which Parse creates
        /// as Type13_FingerPositionCode, and returns the first one as a ValueElement.
        /// </summary>
        public ValueElement GetIdcCompElement()
        {
            // FirstOrDefault returns null when no finger position code was parsed, so callers must
            // handle null. When several are present, only the first in document order is returned.
            return GetElementsByNameAndType<ValueElement>(FingerPositionCodeBase.Info).FirstOrDefault();
        }

        #endregion
    }
}
