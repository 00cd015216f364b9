/*
 * Builds a type-8 record from an XML node on top of the unsupported-record base, and sorts its
 * children into element objects. Refine maps four known element names to typed elements and skips
 * nodes named by SharedConstants.CommentId. Anything else becomes an UnsupportedElement. The two
 * line-length fields are built as type-8 subclasses, so their 10 to 65535 value range applies. The
 * XML constructor only passes record type 8 to the base, and the XmlInclude attributes name the
 * category, reference and unsupported element types for the serializer.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type08_PackageSignatureImageRecord.ImageHorizontalLineLengthPixelQuantity;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type08_PackageSignatureImageRecord.ImageVerticalLineLengthPixelQuantity;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using System;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type08_PackageSignatureImageRecord
{
    /// <summary>
    /// 4.2.1.12 Type-08 Signature Image Type Record
    /// </summary>
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(UnsupportedElement))]
    public class Type08PackageSignatureImageRecord : UnsupportedRecord.UnsupportedRecord
    {
        #region -Fields & properties-

        /// <summary>
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackageSignatureImageRecord", Xml_Namespace.Melmelin);

        /// <summary>
        /// 4.2.1.12 Type-08 Signature Image Type Record
        /// </summary>
        public static readonly uint RecType = 8;

        #endregion

        #region -Methods, public-

        /// <summary>
        /// </summary>
        public Type08PackageSignatureImageRecord()
        {
        }

        /// <summary>
        /// </summary>
        public Type08PackageSignatureImageRecord(XmlNode root)
            : base(root, RecType)
        {
        }

        /// <summary>
        /// Refine element into other elements
        /// </summary>
        public override void Refine()
        {
            // Children are visited in document order, and the first name that matches decides
            // which element is built.
            foreach (XmlNode node in RootNode)
            {
                // Names must match the fully qualified element name exactly, prefix included.
                if (node.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(node, RecordType));
                }
                else if (node.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(node, RecordType));
                }
                else if (node.Name == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    // The node is matched by the base class's Info name but built as the type-8
                    // subclass, whose TestValue enforces 10 to 65535. The vertical branch below
                    // does the same.
                    Elements.Add(new Type08_ImageHorizontalLineLengthPixelQuantity(node, RecordType));
                }
                else if (node.Name == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type08_ImageVerticalLineLengthPixelQuantity(node, RecordType));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // Unrecognised children, other than those named by the comment identifier, are
                    // kept as UnsupportedElement objects built from the node and RecordType, so
                    // they still appear in Elements rather than being discarded.
                    Elements.Add(new UnsupportedElement(node, RecordType));
                }
            }
        }

        #endregion
    }
}
