/*
 * Builds the Type 21 context image element from an XML node by reading each child in document
 * order and wrapping it in a matching element object. Children are matched by their fully
 * qualified name against the Info of three known element types. The result is appended to the
 * inherited Elements collection. Any other child is kept as an unsupported element, except those
 * named as comments.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type21_PackageAssociatedContextRecord.ContextImage {
    /// <summary>
    /// Registers the element types Parse can add, so XmlSerializer can handle them when serializing
    /// this container.
    /// </summary>
    [XmlInclude(typeof(Common.Elements.Simple.BinaryBase64ObjectBase))]
    [XmlInclude(typeof(Common.Elements.Groups.ImageSegment.ImageSegmentBase))]
    [XmlInclude(typeof(UnsupportedRecord.UnsupportedElement))]
    [XmlInclude(typeof(ImageCaptureDetail.Type21_ImageCaptureDetail))]
    public class Type21_ContextImage : ContainerElement {

        //*****************************************************************
        public Type21_ContextImage() {
        }

        /// <summary>
        /// Parse runs right after the base constructor, so the object is filled once built; the
        /// parameterless constructor leaves it empty, as XmlSerializer requires.
        /// </summary>
        public Type21_ContextImage(XmlNode root, uint recType)
            : base(root, recType) {
            Parse();
        }
        //*****************************************************************

        /// <summary>
        /// Parse the Xml Element!
        /// </summary>
        public sealed override void Parse() {
            // Names are compared exactly and in child order, so Elements keeps the document's
            // sequence.
            foreach (XmlNode e in RootNode.ChildNodes) {


                // BinaryBase64ObjectBase
                if (e.Name == Common.Elements.Simple.BinaryBase64ObjectBase.Info.FullyQualifiedElementName) {
                    Elements.Add(new Common.Elements.Simple.BinaryBase64ObjectBase(e, RecordType, 999));
                }



                //ImageCaptureDetail
                else if (e.Name == ImageCaptureDetail.Type21_ImageCaptureDetail.Info.FullyQualifiedElementName) {
                    Elements.Add(new ImageCaptureDetail.Type21_ImageCaptureDetail(e, RecordType));
                }



                //Supported Groups
                else if (e.Name == Common.Elements.Groups.ImageSegment.ImageSegmentBase.Info.FullyQualifiedElementName) {
                    Elements.Add(new Common.Elements.Groups.ImageSegment.ImageSegmentBase(e, RecordType, "ASP"));
                }


                //unsupported element
                else if (e.Name != An2K11_Xml.CommentId) {
                    // Unmatched children are kept rather than dropped; only names equal to
                    // An2K11_Xml.CommentId are skipped.
                    Elements.Add(new UnsupportedRecord.UnsupportedElement(e, RecordType));
                }
            }
        }

        /// <summary>
        /// The XML Element's info.
        /// </summary>
        public new static readonly Xml_Information Info = new Xml_Information("ContextImage", Xml_Namespace.Biom);
    }
}
