/*
 * Converts a plantar image XML container into typed elements. The XElement constructor calls
 * Refine, which scans the direct children of RootNode in order and maps each recognized qualified
 * name to an element class. The capture detail child is itself a container whose constructor
 * refines its own children, so one construction builds the whole subtree. Children named
 * SharedConstants.CommentId are skipped, and anything else unmatched becomes an
 * UnsupportedElement. After construction, GetIdcCompElement looks up the position code element
 * among the results.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
#region created

// 2016/02/09 10:34

#endregion

using System;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type19.PlantarImage.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using Element = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements.Element;
using UnsupportedElement = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements.UnsupportedElement;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type19.PlantarImage
{
    [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(Type19_PlantarPositionCode))]
    [XmlInclude(typeof(ImageCompressionAlgorithmTextBase))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(Type19_FingerprintImageImpressionCaptureCategoryCode))]
    [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof(ImageCommentTextBase))]
    [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(Type19_PlantarImageQuality))]
    [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(ImageBitsPerPixelQuantityBase))]
    [XmlInclude(typeof(Type19_ImageCaptureDetail))]
    public class Type19_PlantarImage: ContainerElement
    {
        /// <summary>
        /// The name PlantarImage in the Biom namespace. A parent can compare a child's qualified
        /// name against this value.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("PlantarImage", Xml_Namespace.Biom);

        /// <summary>
        /// Gives XmlSerializer an instance to fill. It does not call Refine.
        /// </summary>
        public Type19_PlantarImage()
        {
        }

        /// <summary>
        /// Refine runs only after the base constructor has received root and recType, because each
        /// branch reads RootNode and RecordType.
        /// </summary>
        public Type19_PlantarImage(XElement root, UInt32 recType) : base(root,recType)
        {
            Refine();
        }

        /// <summary>
        /// Refine converts each Xml Element included by this class from XElement to Element, actually they are being
        /// set to more Type specific derivations of the Element class (eg Tag_type_1) Unrecognized Fields/XElement
        /// sought will be left alone and will generate warnings.
        /// </summary>
        public sealed override void Refine()
        {
            // Refine appends without clearing Elements, so calling it twice would duplicate every
            // entry. Document order is preserved in Elements.
            foreach (XElement xElement in RootNode.Elements())
            {
                if (xElement.FullyQualifiedName() == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    // The binary object, the comment text and the position code are the only
                    // branches that get extra constructor arguments, and the values are fixed here
                    // for this record.
                    Elements.Add(new BinaryBase64ObjectBase(xElement, RecordType, 999));
                }
                else if (xElement.FullyQualifiedName() == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageBitsPerPixelQuantityBase(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == Type19_ImageCaptureDetail.Info.FullyQualifiedElementName)
                {
                    // The nested container refines its own children inside this constructor call.
                    // Its unknown children become UndefinedElement, whereas here they become
                    // UnsupportedElement.
                    Elements.Add(new Type19_ImageCaptureDetail(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == ImageCommentTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageCommentTextBase(xElement, RecordType, 20));
                }
                else if (xElement.FullyQualifiedName() == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageCompressionAlgorithmTextBase(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHorizontalPixelDensityValueBase(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageScaleUnitsCodeBase(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageVerticalPixelDensityValueBase(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == FingerprintImageImpressionCaptureCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    // The match uses the base class's Info, but the object built is the Type19
                    // subclass. Its TestValue override therefore applies the 28 through 31 range
                    // to this record's impression code.
                    Elements.Add(new Type19_FingerprintImageImpressionCaptureCategoryCode(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == PlantarPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    // The match is on PlantarPositionCodeBase.Info while the Type19 subclass is
                    // built, with 13 and "FGP" passed through. GetIdcCompElement later finds this
                    // entry by the same Info.
                    Elements.Add(new Type19_PlantarPositionCode(xElement, RecordType, 13, "FGP"));
                }
                else if (xElement.FullyQualifiedName() == Type19_PlantarImageQuality.Info.FullyQualifiedElementName)
                {
                    // Unlike the other specializations, the quality element is matched by its own
                    // Type19 Info.
                    Elements.Add(new Type19_PlantarImageQuality(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // An unrecognized child stays in Elements as an UnsupportedElement rather than
                    // being dropped.
                    Elements.Add(new UnsupportedElement(xElement, RecordType));
                }
            }
        }

        /// <summary>
        /// Filters Elements by PlantarPositionCodeBase.Info and by the ValueElement type, and
        /// returns the first match the helper yields. If no position code child was present,
        /// FirstOrDefault returns the default value, null for a class.
        /// </summary>
        public ValueElement GetIdcCompElement()
        {
            return GetElementsByNameAndType<ValueElement>(PlantarPositionCodeBase.Info).FirstOrDefault();
        }
    }
}
