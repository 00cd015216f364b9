/*
 * Wraps one PhysicalFeatureImage element of the Biom namespace as a container node whose children
 * become typed element objects. The XElement constructor passes the root and record type to
 * ContainerElement. It then allows the element to be absent or to appear once, lists the ten child
 * names treated as mandatory, and calls Refine. Refine walks the direct children of RootNode once
 * and matches each child's fully qualified name against the Info of every known child class. It
 * appends at most one wrapper per child to Elements, so Elements ends up holding one object per
 * non-comment child, in document order. The XmlInclude attributes name the child types so
 * XmlSerializer can handle them.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureRALSAVIACode_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureSize;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureReferenceIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageTransformationCode_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SubjectExistentialDetails_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PatternedInjuryDetail_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageCaptureDetail_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageCompressionAlgorithmText_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.DentalVisualImageDataInformation_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.RulerScalePresenceInformation_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageCategoryCode_2013;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage
{
    /// <summary>
    /// <para>NIEM ELEMENT NAME: bio.PhysicalFeatureImage</para>
    /// <para>NIEM ELEMENT DEFININTION:  A data object containing identifying information about an individual subject's external anatomical or marked features from a visual source, and a reference identifier to an image file.</para>
    /// <para>Element Documentation: NIEM Definition: A data object containing identifying information about an individual subject's external anatomical or marked features from a visual source, and a reference identifier to an image file.</para>
    /// </summary>
    [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(Type10_ImageCaptureDetail_2013))]
    [XmlInclude(typeof(ImageColorSpaceCodeBase))]
    [XmlInclude(typeof(ImageCommentTextBase))]
    [XmlInclude(typeof(Type10_ImageCompressionAlgorithmText_2013))]
    [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(Type10_ImageCategoryCode_2013))]
    [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(Type10_PhysicalFeatureDescriptionDetail_2013))]
    [XmlInclude(typeof(Type10_PhysicalFeatureRALSAVIACode_2013))]
    [XmlInclude(typeof(Type10_PhysicalFeatureSize))]
    [XmlInclude(typeof(Type10_PhysicalFeatureReferenceIdentification))]
    [XmlInclude(typeof(Type10_ImageTransformationCode_2013))]
    [XmlInclude(typeof(SubjectExistentialDetailsBase_2013))]
    [XmlInclude(typeof(PatternedInjuryDetail_2013.PatternedInjuryDetail_2013))]
    [XmlInclude(typeof(CheiloscopicImageInformation_2013.CheiloscopicImageInformation_2013))]
    [XmlInclude(typeof(DentalVisualImageDataInformation_2013.DentalVisualImageDataInformation_2013))]
    [XmlInclude(typeof(RulerScalePresenceInformation_2013.RulerScalePresenceInformation_2013))]
    public class Type10_PhysicalFeatureImage_2013 : ContainerElement
    {
        // Name and namespace of this element; Refine also passes it as the parent information to
        // every UndefinedElement it creates for an unrecognised child.
        public static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureImage", Xml_Namespace.Biom);

        // Leaves every property at its default and never runs Refine, so Elements stays as the
        // base class leaves it; XmlSerializer needs a public parameterless constructor to create
        // the type.
        public Type10_PhysicalFeatureImage_2013() { }

        // Builds the node from a parsed element. Every child wrapper that Refine creates, except
        // the compression text one, receives RecordType as well as its own XElement.
        public Type10_PhysicalFeatureImage_2013(XElement root, uint recType) : base(root, recType)
        {
            // The bounds of 0 and 1 are only stored here for the base class; nothing in this class
            // checks them against the document.
            CardinalityMin = 0;
            CardinalityMax = 1;

            // Refine also recognises the comment text, description detail, RALSAVIA code, size,
            // reference identification, transformation, existential details, patterned injury,
            // cheiloscopic, dental and ruler scale children. None of them is in this list.
            MandatoryElements = new List<Xml_Information>()
            {
            BinaryBase64ObjectBase.Info,
            Type10_ImageCaptureDetail_2013.Info,
            ImageColorSpaceCodeBase.Info,
            Type10_ImageCompressionAlgorithmText_2013.Info,
            ImageHorizontalLineLengthPixelQuantityBase.Info,
            ImageHorizontalPixelDensityValueBase.Info,
            ImageScaleUnitsCodeBase.Info,
            Type10_ImageCategoryCode_2013.Info,
            ImageVerticalLineLengthPixelQuantityBase.Info,
            ImageVerticalPixelDensityValueBase.Info,
            };

            // Refine runs last, after the cardinality and the mandatory list are set. Because it
            // is sealed, this call from the constructor can never reach an override in a further
            // subclass.
            Refine();
        }

        // Compares each child with the known names in the order written, and the first match wins.
        // Most wrappers get the child and RecordType; three also take an extra number (999, 12,
        // 38) that only that class interprets, and the compression text class takes the node
        // alone. A child matching none of them, unless named SharedConstants.CommentId, becomes an
        // UndefinedElement; a comment-named child adds nothing. Duplicates are not merged: two
        // ImageCategoryCode children yield two Type10_ImageCategoryCode_2013 objects. An element
        // without children leaves Elements unchanged.
        public sealed override void Refine()
        { foreach (var node in RootNode.Elements())
                if (node.FullyQualifiedName() == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                    Elements.Add(new BinaryBase64ObjectBase(node, RecordType, 999));
                else if (node.FullyQualifiedName() == Type10_ImageCaptureDetail_2013.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_ImageCaptureDetail_2013(node, RecordType));
                else if (node.FullyQualifiedName() == ImageColorSpaceCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageColorSpaceCodeBase(node, RecordType, 12));
                else if (node.FullyQualifiedName() == ImageCommentTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageCommentTextBase(node, RecordType, 38));
                else if (node.FullyQualifiedName() == Type10_ImageCompressionAlgorithmText_2013.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_ImageCompressionAlgorithmText_2013(node));
                else if (node.FullyQualifiedName() == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(node, RecordType));
                else if (node.FullyQualifiedName() == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageHorizontalPixelDensityValueBase(node, RecordType));
                else if (node.FullyQualifiedName() == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageScaleUnitsCodeBase(node, RecordType));
                else if (node.FullyQualifiedName() == Type10_ImageCategoryCode_2013.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_ImageCategoryCode_2013(node, RecordType));
                else if (node.FullyQualifiedName() == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(node, RecordType));
                else if (node.FullyQualifiedName() == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageVerticalPixelDensityValueBase(node, RecordType));
                else if (node.FullyQualifiedName() == Type10_PhysicalFeatureDescriptionDetail_2013.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_PhysicalFeatureDescriptionDetail_2013(node, RecordType));
                else if (node.FullyQualifiedName() == Type10_PhysicalFeatureRALSAVIACode_2013.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_PhysicalFeatureRALSAVIACode_2013(node, RecordType));
                else if (node.FullyQualifiedName() == Type10_PhysicalFeatureSize.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_PhysicalFeatureSize(node, RecordType));
                else if (node.FullyQualifiedName() == Type10_PhysicalFeatureReferenceIdentification.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_PhysicalFeatureReferenceIdentification(node, RecordType));
                else if (node.FullyQualifiedName() == Type10_ImageTransformationCode_2013.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_ImageTransformationCode_2013(node, RecordType));
                else if (node.FullyQualifiedName() == SubjectExistentialDetailsBase_2013.Info.FullyQualifiedElementName)
                    Elements.Add(new SubjectExistentialDetailsBase_2013(node, RecordType));
                else if (node.FullyQualifiedName() == PatternedInjuryDetail_2013.PatternedInjuryDetail_2013.Info.FullyQualifiedElementName)
                    Elements.Add(new PatternedInjuryDetail_2013.PatternedInjuryDetail_2013(node, RecordType));
                else if (node.FullyQualifiedName() == CheiloscopicImageInformation_2013.CheiloscopicImageInformation_2013.Info.FullyQualifiedElementName)
                    Elements.Add(new CheiloscopicImageInformation_2013.CheiloscopicImageInformation_2013(node, RecordType));
                else if (node.FullyQualifiedName() == DentalVisualImageDataInformation_2013.DentalVisualImageDataInformation_2013.Info.FullyQualifiedElementName)
                    Elements.Add(new DentalVisualImageDataInformation_2013.DentalVisualImageDataInformation_2013(node, RecordType));
                else if (node.FullyQualifiedName() == RulerScalePresenceInformation_2013.RulerScalePresenceInformation_2013.Info.FullyQualifiedElementName)
                    Elements.Add(new RulerScalePresenceInformation_2013.RulerScalePresenceInformation_2013(node, RecordType));

                else if (node.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
        }
    }
}
