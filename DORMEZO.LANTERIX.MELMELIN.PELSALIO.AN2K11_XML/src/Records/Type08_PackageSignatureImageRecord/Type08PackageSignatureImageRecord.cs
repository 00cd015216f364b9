/*
 * Represents a type 8 record: it recognises a few known child elements and stores everything else
 * as unsupported. The constructor passes the node and the fixed type number 8 to the
 * UnsupportedRecord base. Parse walks the root's children in order. The category code and image
 * reference identification become the common element types. The horizontal and vertical line
 * lengths are matched by their shared base names but built as Type08_ subclasses. Comment nodes
 * are skipped, and any other node becomes an UnsupportedElement.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type08_PackageSignatureImageRecord.ImageHorizontalLineLengthPixelQuantity;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type08_PackageSignatureImageRecord.ImageVerticalLineLengthPixelQuantity;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UnsupportedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type08_PackageSignatureImageRecord
{
    /// <summary>
    /// XmlInclude lists each element type that Parse can add, so the record's Elements list can be
    /// serialized with all of them.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(UnsupportedElement))]
    [System.Xml.Serialization.XmlInclude(typeof(RecordCategoryCodeBase))]
    [System.Xml.Serialization.XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [System.Xml.Serialization.XmlInclude(typeof(Type08_ImageHorizontalLineLengthPixelQuantity))]
    [System.Xml.Serialization.XmlInclude(typeof(Type08_ImageVerticalLineLengthPixelQuantity))]
    public class Type08PackageSignatureImageRecord : UnsupportedRecord.UnsupportedRecord
    {
        #region Constructors and Parsing
        public Type08PackageSignatureImageRecord()
        {
        }

        /// <summary>
        /// RecType is static, so it can be used in this base-constructor call, where instance
        /// members are not yet available.
        /// </summary>
        public Type08PackageSignatureImageRecord(XmlNode root)
            : base (root, RecType)
        {

        }

        public override void Parse()
        {
            // Enumerating an XmlNode directly yields its child nodes, the same set that the other
            // Parse methods reach through ChildNodes.
            foreach (XmlNode n in RootNode)
            {
                if (n.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(n, RecordType));
                }
                else if (n.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(n, RecordType));
                }
                else if (n.Name == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    // The name is tested against ImageHorizontalLineLengthPixelQuantityBase.Info,
                    // but a Type08_ subclass is built, so the XML name stays the shared one while
                    // the object is the type-8 class.
                    Elements.Add(new Type08_ImageHorizontalLineLengthPixelQuantity(n, RecordType));
                }
                else if (n.Name == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type08_ImageVerticalLineLengthPixelQuantity(n, RecordType));
                }
                else if (n.Name == An2K11_Xml.CommentId)
                {
                    continue;
                }
                else
                {
                    // Unknown children become UnsupportedElement here, not UndefinedElement, and
                    // no Info is passed with them.
                    Elements.Add(new UnsupportedElement(n, RecordType));
                }
            }
        }
        #endregion
        
        public static Xml_Information Info = new Xml_Information("PackageSignatureImageRecord", Xml_Namespace.Melmelin);
        public static readonly uint RecType = 8;

    }
}
