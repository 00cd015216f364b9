/*
 * Reads the package DNA record from XML into typed child elements. Refine walks the record node's
 * children in document order and matches each name exactly against a type's Info. It adds record
 * category, image reference, process annotation, associated context and DNA sample elements to
 * Elements, and the DNA sample refines its own children in its constructor. Other names become
 * UnsupportedElement entries, and nodes named SharedConstants.CommentId are skipped.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type18_PackageDNARecord.DNASample;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type18_PackageDNARecord
{ 
    /// <summary>
    /// Lists every type Refine adds, so XmlSerializer can write them, plus UserDefinedElement and
    /// UndefinedElement, which Refine here never creates.
    /// </summary>
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(UserDefinedElement))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(Type18_DNASample))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(ProcessAnnotationBase_2011))]
    public class Type18PackageDNARecord : UnsupportedRecord.UnsupportedRecord
    {
        # region fields
        public static Xml_Information Info = new Xml_Information("PackageDNARecord", Xml_Namespace.Melmelin);
        /// <summary>
        /// Passed to the base constructor as the record type for this record.
        /// </summary>
        public static readonly uint RecType = 18;
        # endregion fields

        /// <summary>
        /// Unlike the DNA sample's constructor, this one does not call Refine itself.
        /// </summary>
        public Type18PackageDNARecord(XmlNode root) : base(root, RecType) { }
        /// <summary>
        /// Parameterless constructor for XmlSerializer; no XML is read.
        /// </summary>
        public Type18PackageDNARecord(){}

        public override void Refine()
        {
            // refine child elements
            foreach (XmlNode childElementRootInNode in RootNode)
            {
                // Record Category Code
                if (childElementRootInNode.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(childElementRootInNode,RecordType));
                }
                // DNA Image/Reference Identification
                else if (childElementRootInNode.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(childElementRootInNode,RecordType));
                }
                // Process Annotation
                else if (childElementRootInNode.Name == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ProcessAnnotationBase_2011(childElementRootInNode,RecordType));
                }
                // Associated Context
                else if (childElementRootInNode.Name == AssociatedContextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new AssociatedContextBase(childElementRootInNode,RecordType));
                }
                // DNA Sample
                else if (childElementRootInNode.Name == Type18_DNASample.Info.FullyQualifiedElementName)
                {
                    // Refine runs inside this constructor, so the sample's own children are parsed
                    // before it is added here.
                    Elements.Add(new Type18_DNASample(childElementRootInNode, RecordType));
                }
                // Comment element
                else if (childElementRootInNode.Name != SharedConstants.CommentId)
                {
                    Elements.Add(new UnsupportedElement(childElementRootInNode, RecordType));
                }
            }
        }
    }
}
