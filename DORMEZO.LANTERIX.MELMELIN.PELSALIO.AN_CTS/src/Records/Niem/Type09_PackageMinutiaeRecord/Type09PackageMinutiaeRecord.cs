/*
 * Builds a type-9 record from an XML node on top of the unsupported-record base. Refine recognises
 * the category code, the image reference and the process annotation by fully qualified name, and
 * skips nodes named by SharedConstants.CommentId. Every other child is kept as an
 * UnsupportedElement. The record type 9 reaches most elements through RecordType, while the
 * annotation subclass takes it from this class's RecType.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type09_PackageMinutiaeRecord.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type09_PackageMinutiaeRecord
{
    /// <summary>
    /// </summary>
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(Type09_ProcessAnnotation))]
    public class Type09PackageMinutiaeRecord : UnsupportedRecord.UnsupportedRecord
    {
        /// <summary>
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackageMinutiaeRecord", Xml_Namespace.Melmelin);

        /// <summary>
        /// 4.2.1.15 Type-09 Minutiae Data Record
        /// </summary>
        public static readonly uint RecType = 9;

        /// <summary>
        /// </summary>
        public Type09PackageMinutiaeRecord()
        {
        }

        /// <summary>
        /// </summary>
        public Type09PackageMinutiaeRecord(XmlNode root)
            : base(root, RecType)
        {
        }

        /// <summary>
        /// Refine element into other elements
        /// </summary>
        public override void Refine()
        {
            // Each child node is compared against the names in order, and the first match decides
            // the element type.
            foreach (XmlNode node in RootNode)
            {
                if (node.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(node, RecordType));
                }
                else if (node.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(node, RecordType));
                }
                else if (node.Name == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
                {
                    // No record type is passed here, because Type09_ProcessAnnotation passes
                    // Type09PackageMinutiaeRecord.RecType to its base itself. That value equals
                    // this record's type.
                    Elements.Add(new Type09_ProcessAnnotation(node));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // Children with any other name, apart from the comment identifier, still
                    // appear in Elements as unsupported elements.
                    Elements.Add(new UnsupportedElement(node, RecordType));
                }
            }
        }
    }
}
