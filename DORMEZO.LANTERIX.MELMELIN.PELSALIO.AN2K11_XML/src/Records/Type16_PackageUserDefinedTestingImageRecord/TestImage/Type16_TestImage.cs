/*
 * Turns the child nodes of a Type-16 test image container into typed element objects. The
 * node-based constructor lets the base store the node and record type, then calls Parse. Parse
 * walks every child node and appends one element to Elements for each recognised name. Unlike the
 * field elements, this container sets no field number, mnemonic or cardinality.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type16_PackageUserDefinedTestingImageRecord.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UnsupportedRecord;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type16_PackageUserDefinedTestingImageRecord.TestImage
{
    /// <summary>
    /// Each concrete type that Parse can add is declared here, so XmlSerializer can handle them in
    /// the base-typed Elements collection.
    /// </summary>
    [XmlInclude(typeof(UnsupportedElement)),
     XmlInclude(typeof(ImageVerticalPixelDensityValueBase)),
     XmlInclude(typeof(ImageCommentTextBase)),
     XmlInclude(typeof(BinaryBase64ObjectBase)),
     XmlInclude(typeof(ImageBitsPerPixelQuantityBase)),
     XmlInclude(typeof(Type16_ImageCaptureDetail)),
     XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase)),
     XmlInclude(typeof(ImageCompressionAlgorithmTextBase)),
     XmlInclude(typeof(ImageHorizontalPixelDensityValueBase)),
     XmlInclude(typeof(ImageScaleUnitsCodeBase)),
     XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    public class Type16_TestImage : ContainerElement
    {
        /// <summary>
        /// XmlSerializer needs this constructor; it builds an empty element and does no parsing.
        /// </summary>
        public Type16_TestImage() { }
        public Type16_TestImage(System.Xml.XmlNode root, uint recType) : base(root, recType) { Parse(); }

        public static readonly Xml_Information Info = new Xml_Information("TestImage", Xml_Namespace.Biom);

        /// <summary>
        /// The override is sealed, so the constructor's call cannot reach a subclass. All the
        /// compared names differ, so at most one branch matches each child. A repeated child adds a
        /// new element rather than replacing the earlier one.
        /// </summary>
        public override sealed void Parse()
        {
            foreach (XmlNode e in RootNode.ChildNodes)
            {
                    // The binary object and the comment text are the only children here built with
                    // an extra numeric argument, 999 and 20 respectively.
                    if (e.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName) { Elements.Add(new BinaryBase64ObjectBase(e, RecordType, 999)); }
                    else if (e.Name == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName) { Elements.Add(new ImageBitsPerPixelQuantityBase(e, RecordType)); }
                    else if (e.Name == Type16_ImageCaptureDetail.Info.FullyQualifiedElementName) { Elements.Add(new Type16_ImageCaptureDetail(e, RecordType)); }
                    else if (e.Name == ImageCommentTextBase.Info.FullyQualifiedElementName) { Elements.Add(new ImageCommentTextBase(e, RecordType, 20)); }
                    else if (e.Name == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName) { Elements.Add(new ImageCompressionAlgorithmTextBase(e, RecordType)); }
                    else if (e.Name == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName) { Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(e, RecordType)); }
                    else if (e.Name == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName) { Elements.Add(new ImageHorizontalPixelDensityValueBase(e, RecordType)); }
                    else if (e.Name == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName) { Elements.Add(new ImageScaleUnitsCodeBase(e, RecordType)); }
                    else if (e.Name == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName) { Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(e, RecordType)); }
                    else if (e.Name == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName) { Elements.Add(new ImageVerticalPixelDensityValueBase(e, RecordType)); }
                    else if (e.Name != An2K11_Xml.CommentId) { Elements.Add(new UnsupportedElement(e, RecordType)); }
            }
        }
    }
}
