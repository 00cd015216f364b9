/*
 * Parses a biometric FrictionRidgeImage element into typed child objects. The XElement constructor
 * sets the cardinality and the names of the required children, then calls Refine. Refine walks the
 * direct children in document order and builds one object per child: a typed class for each
 * recognized name, nothing for comments, and an UndefinedElement for anything else. Children such
 * as the major case print and image quality parse their own children in their constructors, so one
 * constructor call builds the whole subtree. GetIdcCompElement reads the first position code back
 * out of the filled Elements list.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.FingerprintImageImpressionCaptureCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.FingerprintImageMajorCasePrint;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.ImageCompressionAlgorithmText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.FrictionRidgeImage
{
    /// <summary>
    /// Each child type that Refine can create must appear here, or serializing the Elements list
    /// fails for that type.
    /// </summary>
    [XmlInclude(typeof(Type13_ImageCaptureDetail))]
    [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(ImageBitsPerPixelQuantityBase))]
    [XmlInclude(typeof(ImageCommentTextBase))]
    [XmlInclude(typeof(Type13_ImageCompressionAlgorithmText))]
    [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(Type13_FingerprintImageMajorCasePrint))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type13_FrictionRidgePositionCode))]
    [XmlInclude(typeof(Type13_FrictionRidgeImageQuality))]
    public class Type13_FrictionRidgeImage : ContainerElement
    {
        /// <summary>
        /// Local name plus the biometric namespace. Its FullyQualifiedElementName is the string a
        /// parent compares a child's name against, in the same way Refine below compares its own
        /// children against each child class's Info.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("FrictionRidgeImage", Xml_Namespace.Biom);

        /// <summary>
        /// Leaves Elements unparsed and sets no cardinality or mandatory list, and Refine is not
        /// run here. XmlSerializer needs a public parameterless constructor to rebuild the object.
        /// </summary>
        public Type13_FrictionRidgeImage()
        {
        }

        /// <summary>
        /// Allows zero or one image element; the eight listed children must be present, while
        /// capture detail, comment, compression, data, major case print and quality are optional.
        /// </summary>
        public Type13_FrictionRidgeImage(XElement root, uint recType) : base(root, recType)
        {
            CardinalityMin = 0;
            CardinalityMax = 1;
            // Entries are element names, not classes. The position code entry is the name Refine
            // maps to Type13_FrictionRidgePositionCode, and
            // FingerprintImageImpressionCaptureCategoryCodeBase.Info is the name Refine maps to
            // the Type13_FingerprintImageImpressionCaptureCategoryCode wrapper.
            MandatoryElements = new List<Xml_Information>
            {
                ImageBitsPerPixelQuantityBase.Info,
                ImageHorizontalLineLengthPixelQuantityBase.Info,
                ImageHorizontalPixelDensityValueBase.Info,
                ImageScaleUnitsCodeBase.Info,
                ImageVerticalLineLengthPixelQuantityBase.Info,
                ImageVerticalPixelDensityValueBase.Info,
                FingerprintImageImpressionCaptureCategoryCodeBase.Info,
                Type13_FrictionRidgePositionCode.Info
            };
            // Runs after the fields above are set, and each child constructor runs inside it, so
            // nested containers such as the major case print parse recursively before this
            // constructor returns.
            Refine();
        }

        /// <summary>
        /// Sealed because the constructor calls it: an override in a subclass would run before that
        /// subclass's constructor body. Each child matches at most one branch, and repeats are
        /// kept, so two position code nodes yield two entries. The compression text is matched by
        /// ImageCompressionAlgorithmTextBase's name but built as
        /// Type13_ImageCompressionAlgorithmText. The position code gets mnemonic FGP here, while
        /// inside image quality the same class gets FRMP.
        /// </summary>
        public sealed override void Refine()
        {
            // Matching is by fully qualified name, so a child in the wrong namespace falls through
            // to UndefinedElement instead of its typed class.
            foreach (XElement xNode in RootNode.Elements())
                if (xNode.FullyQualifiedName() == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                    Elements.Add(new BinaryBase64ObjectBase(xNode, RecordType, 999));
                else if (xNode.FullyQualifiedName() == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageBitsPerPixelQuantityBase(xNode, RecordType));
                else if (xNode.FullyQualifiedName() == Type13_ImageCaptureDetail.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_ImageCaptureDetail(xNode, RecordType));
                else if (xNode.FullyQualifiedName() == ImageCommentTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageCommentTextBase(xNode, RecordType, 20));
                else if (xNode.FullyQualifiedName() == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_ImageCompressionAlgorithmText(xNode, RecordType));
                else if (xNode.FullyQualifiedName() == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(xNode, RecordType));
                else if (xNode.FullyQualifiedName() == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageHorizontalPixelDensityValueBase(xNode, RecordType));
                else if (xNode.FullyQualifiedName() == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageScaleUnitsCodeBase(xNode, RecordType));
                else if (xNode.FullyQualifiedName() == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(xNode, RecordType));
                else if (xNode.FullyQualifiedName() == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageVerticalPixelDensityValueBase(xNode, RecordType));
                else if (xNode.FullyQualifiedName() == FingerprintImageImpressionCaptureCategoryCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_FingerprintImageImpressionCaptureCategoryCode(xNode, RecordType));
                else if (xNode.FullyQualifiedName() == Type13_FrictionRidgePositionCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_FrictionRidgePositionCode(xNode, RecordType, "FGP"));
                else if(xNode.FullyQualifiedName() == Type13_FingerprintImageMajorCasePrint.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_FingerprintImageMajorCasePrint(xNode, RecordType));
                else if(xNode.FullyQualifiedName() == Type13_FrictionRidgeImageQuality.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_FrictionRidgeImageQuality(xNode, RecordType));
                else if (xNode.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(xNode, Info, RecordType));
        }

        /// <summary>
        /// Returns the first position code found, or null when none is present; any further codes
        /// are ignored.
        /// </summary>
        public ValueElement GetIdcCompElement()
        {
            // Only sees what Refine has put into Elements, and an instance from the parameterless
            // constructor never ran Refine.
            return GetElementsByNameAndType<ValueElement>(Type13_FrictionRidgePositionCode.Info, false)
                .FirstOrDefault();
        }
    }
}
