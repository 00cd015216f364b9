/*
 * Turns a plantar image XML node into a container of typed child elements. The constructor allows
 * zero or one occurrence and lists the children that must be present, then calls Refine. Refine
 * walks the direct child nodes of RootNode and picks an element class for each one by its fully
 * qualified name, adding the result to Elements in document order. Any name it does not know,
 * other than the comment id, becomes an UndefinedElement tagged with this container's Info.
 * GetIdcCompElement searches the parsed elements, so it only finds something after Refine has run.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.FingerprintImageMajorCasePrint;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.ImageCompressionAlgorithmText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.FingerprintImageImpressionCaptureCategoryCode;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.PlantarImage
{
    /// <summary>
    /// Each class that Refine can create is listed here, so XmlSerializer can handle it as a
    /// derived type. A new branch in Refine needs a matching entry here.
    /// </summary>
    [XmlIncludeAttribute(typeof(ImageHorizontalPixelDensityValueBase))]
    [XmlIncludeAttribute(typeof(BinaryBase64ObjectBase))]
    [XmlIncludeAttribute(typeof(ImageBitsPerPixelQuantityBase))]
    [XmlIncludeAttribute(typeof(Type13_ImageCaptureDetail))]
    [XmlIncludeAttribute(typeof(ImageCommentTextBase))]
    [XmlIncludeAttribute(typeof(Type13_ImageCompressionAlgorithmText))]
    [XmlIncludeAttribute(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlIncludeAttribute(typeof(Type13_PlantarImageQuality))]
    [XmlIncludeAttribute(typeof(ImageScaleUnitsCodeBase))]
    [XmlIncludeAttribute(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [XmlIncludeAttribute(typeof(ImageVerticalPixelDensityValueBase))]
    [XmlIncludeAttribute(typeof(Type13_PlantarPositionCode))]
    [XmlIncludeAttribute(typeof(Type13_FingerprintImageImpressionCaptureCategoryCode))]
    [XmlIncludeAttribute(typeof(Type13_FingerprintImageMajorCasePrint))]
    [XmlIncludeAttribute(typeof(UndefinedElement))]
    public class Type13_PlantarImage : ContainerElement
    {
        //Constructors
        public Type13_PlantarImage() { }
        /// <summary>
        /// Refine reads RootNode and RecordType and the settings below, so it is called last, after
        /// the base constructor has run.
        /// </summary>
        public Type13_PlantarImage(XmlNode root, uint recType): base (root, recType)
        {
            // Zero is allowed, so a parent may leave out the plantar image, but it may hold at
            // most one.
            this.CardinalityMin = 0;
            this.CardinalityMax = 1;

            // ImageCommentTextBase, Type13_FingerprintImageMajorCasePrint and
            // Type13_PlantarImageQuality are handled in Refine but are not in this list, so they
            // count as optional children.
            this.MandatoryElements = new List<Xml_Information>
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
                PlantarPositionCodeBase.Info
            };

            // Refine is sealed, so this call from the constructor runs this class's version and
            // cannot reach an override in a further subclass.
            this.Refine();
        }
        //Constants
        public static readonly Xml_Information Info = new Xml_Information("PlantarImage", Xml_Namespace.Biom);
        /// <summary>
        /// Each node is compared with the names in order, and only the first match adds an element,
        /// so one node gives at most one element. Repeated children each add their own element,
        /// because duplicates are not rejected here.
        /// </summary>
        public override sealed void Refine()
        {
            //Loop through XmlNodes and translate them into correct Element Types
            foreach (XmlNode node in this.RootNode.ChildNodes)
            {
                // Some branches match on a base class Info but build the Type13 subclass. The
                // position code is built with field number 13 and mnemonic "FGP", while the same
                // element inside Type13_PlantarImageQuality gets that field's number and "FRMP". A
                // node named SharedConstants.CommentId is dropped entirely, and every other
                // unknown node is kept as an UndefinedElement rather than thrown away.
                if (node.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                    this.Elements.Add(new BinaryBase64ObjectBase(node, this.RecordType, 999));
                else if (node.Name == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName)
                    this.Elements.Add(new ImageBitsPerPixelQuantityBase(node, this.RecordType));
                else if (node.Name == Type13_ImageCaptureDetail.Info.FullyQualifiedElementName)
                    this.Elements.Add(new Type13_ImageCaptureDetail(node, this.RecordType));
                else if (node.Name == ImageCommentTextBase.Info.FullyQualifiedElementName)
                    this.Elements.Add(new ImageCommentTextBase(node, this.RecordType, 20));
                else if (node.Name == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
                    this.Elements.Add(new Type13_ImageCompressionAlgorithmText(node, this.RecordType));
                else if (node.Name == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                    this.Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(node, this.RecordType));
                else if (node.Name == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    this.Elements.Add(new ImageHorizontalPixelDensityValueBase(node, this.RecordType));
                else if (node.Name == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
                    this.Elements.Add(new ImageScaleUnitsCodeBase(node, this.RecordType));
                else if (node.Name == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                    this.Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(node, this.RecordType));
                else if (node.Name == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    this.Elements.Add(new ImageVerticalPixelDensityValueBase(node, this.RecordType));
                else if (node.Name == FingerprintImageImpressionCaptureCategoryCodeBase.Info.FullyQualifiedElementName)
                    this.Elements.Add(new Type13_FingerprintImageImpressionCaptureCategoryCode(node, RecordType));
                else if (node.Name == PlantarPositionCodeBase.Info.FullyQualifiedElementName)
                    this.Elements.Add(new Type13_PlantarPositionCode(node, this.RecordType, (uint)13, "FGP"));
                else if (node.Name == Type13_FingerprintImageMajorCasePrint.Info.FullyQualifiedElementName)
                    this.Elements.Add(new Type13_FingerprintImageMajorCasePrint(node, this.RecordType));
                else if (node.Name == Type13_PlantarImageQuality.Info.FullyQualifiedElementName)
                    this.Elements.Add(new Type13_PlantarImageQuality(node, this.RecordType));
                else if (node.Name != SharedConstants.CommentId)
                    this.Elements.Add(new UndefinedElement(node, Info, this.RecordType));
            }
        }
        /// <summary>
        /// Returns the first element that matches the plantar position code Info, cast to
        /// ValueElement, or null through FirstOrDefault when there is none. If there are several
        /// position code children, only the first is returned.
        /// </summary>
        public ValueElement GetIdcCompElement()
        {
            return GetElementsByNameAndType<ValueElement>(PlantarPositionCodeBase.Info, false).FirstOrDefault();
        }
    }
}
