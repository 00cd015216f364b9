/*
 * Defines record type 8, whose Refine walks the root element's direct children and wraps each in a
 * checker object chosen by its fully qualified name. Category code and image reference children
 * get the common checkers, the two line length children get the type 8 subclasses with their own
 * bounds, comment nodes are dropped, and any other child becomes an UnsupportedElement. The
 * XmlInclude attributes name these derived classes so XmlSerializer can handle them when they sit
 * in Elements.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type08.ImageHorizontalLineLengthPixelQuantity;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type08.ImageVerticalLineLengthPixelQuantity;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type08
{
    /// <summary>
    /// The pixel quantity checkers are declared here as well, so they are part of these serializer
    /// hints.
    /// </summary>
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(Type08_ImageHorizontalLineLengthPixelQuantity))]
    [XmlInclude(typeof(Type08_ImageVerticalLineLengthPixelQuantity))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    public class Type08PackageSignatureImageRecord : UnsupportedRecord.UnsupportedRecord
    {
        #region Properties

        public static Xml_Information Info = new Xml_Information("PackageSignatureImageRecord", Xml_Namespace.Melmelin);
        public static readonly UInt32 RecType = 8; 
        #endregion

        #region Constructor
        public Type08PackageSignatureImageRecord()
            : base()
        {
        }

        public Type08PackageSignatureImageRecord(XElement root)
            : base(root, RecType)
        {

        }
        #endregion

        #region Methods

        /// <summary>
        /// Replaces the base Refine without calling it, so it repeats the category code and image
        /// reference branches and adds the two line length branches; each child is matched top to
        /// bottom and only the first matching branch creates an element.
        /// </summary>
        public override void Refine()
        {
            foreach (XElement node in this.RootNode.Elements())
            {
                if (node.FullyQualifiedName() == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(node, RecordType));
                }
                else if (node.FullyQualifiedName() == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(node, RecordType));
                }
                else if (node.FullyQualifiedName() == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    // The match uses the base class's Info name, but the object created is the
                    // type 8 subclass, so its own TestValue range check is the one that applies.
                    Elements.Add(new Type08_ImageHorizontalLineLengthPixelQuantity(node, RecordType));
                }
                else if (node.FullyQualifiedName() == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type08_ImageVerticalLineLengthPixelQuantity(node, RecordType));
                }
                else if (node.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // Children whose name equals SharedConstants.CommentId get no element; every
                    // other unmatched child is still kept as an UnsupportedElement rather than
                    // discarded.
                    Elements.Add(new UnsupportedElement(node, RecordType));
                }
            }
        }

        #endregion
    }
}
