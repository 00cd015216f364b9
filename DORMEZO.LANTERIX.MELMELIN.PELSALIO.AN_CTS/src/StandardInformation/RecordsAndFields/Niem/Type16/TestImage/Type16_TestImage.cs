/*
 * Turns the TestImage element of a Type-16 record into typed field objects. The XElement
 * constructor hands the element and record type to the ContainerElement base, then calls Refine,
 * which adds one object per direct child of RootNode to Elements, in document order. An
 * ImageCaptureDetail child becomes a Type16_ImageCaptureDetail that sorts its own children, so one
 * call fills the whole subtree. The parameterless constructor does not call Refine.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type16.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type16.TestImage
{
    /// <summary>
    /// These includes must cover every type Refine may add, including UnsupportedElement and the
    /// nested capture detail container, or serialization of Elements fails for that type.
    /// </summary>
    [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(ImageBitsPerPixelQuantityBase))]
    [XmlInclude(typeof(Type16_ImageCaptureDetail))]
    [XmlInclude(typeof(ImageCommentTextBase))]
    [XmlInclude(typeof(ImageCompressionAlgorithmTextBase))]
    [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
    public class Type16_TestImage : ContainerElement
    {
        /// <summary>
        /// This file matches the capture detail child through Type16_ImageCaptureDetail.Info in the
        /// same way, comparing against the fully qualified name built from this local name and the
        /// Biom namespace.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("TestImage", Xml_Namespace.Biom);

        /// <summary>
        /// XmlSerializer requires a public parameterless constructor; this one reads no XML, so
        /// Elements gets nothing from a document here.
        /// </summary>
        public Type16_TestImage()
        {
        }

        public Type16_TestImage(XElement root, uint recType)
            : base(root, recType)
        {
            // Refine reads RootNode and RecordType, so it runs after the base constructor has
            // taken root and recType; because Refine is sealed, this call cannot reach an override
            // in a subclass that is not yet built.
            Refine();
        }

        /// <summary>
        /// Same matching scheme as the capture detail, but unknown children here become
        /// UnsupportedElement rather than UndefinedElement.
        /// </summary>
        public sealed override void Refine()
        {
            // Elements() yields only direct child elements. Each one is compared at most eleven
            // times, and the first match wins, so two field types with the same qualified name
            // would send everything to the earlier branch.
            foreach (var element in RootNode.Elements())
            {
                if (element.FullyQualifiedName() == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    // The binary object is built with a limit of 999; its meaning is defined by
                    // BinaryBase64ObjectBase.
                    Elements.Add(new BinaryBase64ObjectBase(element, RecordType, 999u));
                }
                else if (element.FullyQualifiedName() == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    // Fields without an extra argument take only the child and the record type
                    // from this container.
                    Elements.Add(new ImageBitsPerPixelQuantityBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type16_ImageCaptureDetail.Info.FullyQualifiedElementName)
                {
                    // A nested container refines its own children in its constructor, so the whole
                    // subtree is sorted when this line runs.
                    Elements.Add(new Type16_ImageCaptureDetail(element, RecordType));
                }
                else if (element.FullyQualifiedName() == ImageCommentTextBase.Info.FullyQualifiedElementName)
                {
                    // The comment text is built with a limit of 20; its meaning is defined by
                    // ImageCommentTextBase.
                    Elements.Add(new ImageCommentTextBase(element, RecordType, 20u));
                }
                else if (element.FullyQualifiedName() == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageCompressionAlgorithmTextBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHorizontalPixelDensityValueBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageScaleUnitsCodeBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageVerticalPixelDensityValueBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // A child that matches no field and is not named SharedConstants.CommentId
                    // lands here. Unlike UndefinedElement in the capture detail, it receives no
                    // parent Info, only the child and the record type.
                    Elements.Add(new UnsupportedElement(element, RecordType));
                }
            }
        }
    }
}
