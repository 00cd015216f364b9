/*
 * Models the palmprint image container of a Type 13 record and turns its XML children into typed
 * element objects. The XElement constructor passes the node to ContainerElement, allows the
 * container at most once, lists eleven mandatory children and then runs Refine. Refine maps each
 * direct child by fully qualified name to a wrapper class and adds it to Elements. Children that
 * are containers themselves, such as the image capture detail, refine their own children in their
 * constructors, so this one call builds the whole subtree. GetIdcCompElement later reads the first
 * palm position code back from that list.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.FingerprintImageImpressionCaptureCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.FingerprintImageMajorCasePrint;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.ImageCompressionAlgorithmText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.PalmprintImage
{
    /// <summary>
    /// XmlSerializer must be told which concrete classes can appear in Elements. This set covers
    /// every class that Refine creates, including the Type13_ subclasses used in place of their
    /// base types, so a new branch in Refine needs a matching entry here.
    /// </summary>
    [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(ImageBitsPerPixelQuantityBase))]
    [XmlInclude(typeof(Type13_ImageCaptureDetail))]
    [XmlInclude(typeof(ImageCommentTextBase))]
    [XmlInclude(typeof(Type13_ImageCompressionAlgorithmText))]
    [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(Type13_PalmprintImageQuality))]
    [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(Type13_PalmPositionCode))]
    [XmlInclude(typeof(Type13_FingerprintImageImpressionCaptureCategoryCode))]
    [XmlInclude(typeof(Type13_FingerprintImageMajorCasePrint))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type13_PalmprintImage : ContainerElement
    {
        /// <summary>
        /// Lets the parent recognise this container, and is passed to each UndefinedElement as the
        /// owner of an unrecognised child.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("PalmprintImage", Xml_Namespace.Biom);

        /// <summary>
        /// This parameterless constructor exists for serialization; it runs no Refine and sets
        /// neither the cardinality nor the mandatory elements.
        /// </summary>
        public Type13_PalmprintImage()
        {
        }

        public Type13_PalmprintImage(XElement root, uint recType) : base(root, recType)
        {
            // The palmprint image may be absent, or it may appear once.
            CardinalityMin = 0u;
            CardinalityMax = 1u;
            
            // Three entries use base-class Info: compression, impression capture category and palm
            // position. Refine still builds the Type13_ subclasses for them, and this matches
            // because Refine tests against the same base names. The comment text, major case print
            // and image quality children are optional, so they are left out of this list.
            MandatoryElements = new List<Xml_Information>
            {
                BinaryBase64ObjectBase.Info, ImageBitsPerPixelQuantityBase.Info,
                Type13_ImageCaptureDetail.Info,  ImageCompressionAlgorithmTextBase.Info,
                ImageHorizontalLineLengthPixelQuantityBase.Info,
                ImageHorizontalPixelDensityValueBase.Info, ImageScaleUnitsCodeBase.Info,
                ImageVerticalLineLengthPixelQuantityBase.Info, ImageVerticalPixelDensityValueBase.Info,
                FingerprintImageImpressionCaptureCategoryCodeBase.Info,PalmPositionCodeBase.Info
            };

            Refine();
        }

        /// <summary>
        /// It is sealed so that the constructor's call cannot reach an override in a further
        /// subclass. Refine only appends, so a second call would add every child again.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XElement xElement in RootNode.Elements())
            {
                // Children are tested in order, and the first matching name decides the wrapper
                // class. The binary object and the comment text receive the extra numbers 999 and
                // 20 as they stand. The capture detail builds its own subtree. The palm position
                // code uses the three-argument constructor, which gives it field 13, mnemonic
                // "FGP" and one to six occurrences. A comment node falls through every test and is
                // dropped; any other name becomes an UndefinedElement.
                if (xElement.FullyQualifiedName() == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                    Elements.Add(new BinaryBase64ObjectBase(xElement, RecordType,999));
                else if (xElement.FullyQualifiedName()== ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageBitsPerPixelQuantityBase(xElement,RecordType));
                else if (xElement.FullyQualifiedName() == Type13_ImageCaptureDetail.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_ImageCaptureDetail(xElement,RecordType));
                else if (xElement.FullyQualifiedName()== ImageCommentTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageCommentTextBase(xElement,RecordType,20));
                else if (xElement.FullyQualifiedName() == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_ImageCompressionAlgorithmText(xElement, RecordType));
                else if (xElement.FullyQualifiedName() == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(xElement, RecordType));
                else if (xElement.FullyQualifiedName() == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageHorizontalPixelDensityValueBase(xElement, RecordType));
                else if (xElement.FullyQualifiedName()== ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageScaleUnitsCodeBase(xElement, RecordType));
                else if (xElement.FullyQualifiedName() == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(xElement, RecordType));
                else if (xElement.FullyQualifiedName() == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageVerticalPixelDensityValueBase(xElement, RecordType));
                else if (xElement.FullyQualifiedName() == FingerprintImageImpressionCaptureCategoryCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_FingerprintImageImpressionCaptureCategoryCode(xElement, RecordType));
                else if (xElement.FullyQualifiedName() == PalmPositionCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_PalmPositionCode(xElement, RecordType, "FGP"));
                else if (xElement.FullyQualifiedName() == Type13_FingerprintImageMajorCasePrint.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_FingerprintImageMajorCasePrint(xElement, RecordType));
                else if (xElement.FullyQualifiedName() == Type13_PalmprintImageQuality.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_PalmprintImageQuality(xElement, RecordType));
                else if (xElement.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(xElement, Info, RecordType));
            }
        }

        /// <summary>
        /// Looks up the elements registered under the palm position code name that are ValueElement
        /// instances and returns the first one. FirstOrDefault gives the type's default value
        /// instead of throwing when the lookup yields nothing, so callers must handle that case.
        /// </summary>
        public ValueElement GetIdcCompElement()
        {
            return GetElementsByNameAndType<ValueElement>(PalmPositionCodeBase.Info).FirstOrDefault();
        }
    }
}
