/*
 * Record type 9 reading: Refine walks the root element's direct children in document order and
 * turns each into a checker object added to Elements, chosen by its fully qualified name. The base
 * class takes RecType through the XElement constructor, and the RecordType value it exposes is
 * handed to each checker except the process annotation one.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type09.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type09
{
    /// <summary>
    /// Type09_ProcessAnnotation must be declared for the serializer because Refine adds it to
    /// Elements.
    /// </summary>
    [XmlInclude(typeof(Type09_ProcessAnnotation))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    public class Type09PackageMinutiaeRecord : UnsupportedRecord.UnsupportedRecord
    {
        #region Properties

        public static Xml_Information Info = new Xml_Information("PackageMinutiaeRecord", Xml_Namespace.Melmelin);
        public static readonly UInt32 RecType = 9; 
        #endregion

        #region Constructor
        /// <summary>
        /// XmlSerializer, which the XmlInclude attributes serve, needs a public parameterless
        /// constructor.
        /// </summary>
        public Type09PackageMinutiaeRecord()
            : base()
        {
        }

        public Type09PackageMinutiaeRecord(XElement root)
            : base(root, RecType)
        {

        }
        #endregion

        #region Methods

        /// <summary>
        /// Extends the generic handling with a process annotation checker. Children are matched in
        /// order, comment nodes are skipped, and any unrecognised child falls through to
        /// UnsupportedElement.
        /// </summary>
        public override void Refine()
        {
            // Elements() yields only direct child elements, so deeper descendants are left to the
            // checkers built here.
            foreach (XElement node in this.RootNode.Elements())
            {
                // Matching uses namespace plus local name, so an element with the right local name
                // in another namespace reaches UnsupportedElement instead.
                if (node.FullyQualifiedName() == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    // Each matching child adds its own entry with no de-duplication, so a record
                    // with two category code children and one unknown child yields three entries
                    // in source order.
                    Elements.Add(new RecordCategoryCodeBase(node, RecordType));
                }
                else if (node.FullyQualifiedName() == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(node, RecordType));
                }
                else if (node.FullyQualifiedName() == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
                {
                    // Unlike the other checkers, this one takes no RecordType argument, because
                    // its constructor always uses record type 9.
                    Elements.Add(new Type09_ProcessAnnotation(node));
                }
                else if (node.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // A child whose name equals SharedConstants.CommentId matches no branch and
                    // adds nothing to Elements.
                    Elements.Add(new UnsupportedElement(node, RecordType));
                }
            }
        }
        #endregion
    }
}
