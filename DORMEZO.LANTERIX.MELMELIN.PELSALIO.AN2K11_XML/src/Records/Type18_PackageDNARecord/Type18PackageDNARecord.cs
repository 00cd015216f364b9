/*
 * Parses the Type-18 DNA record and passes record type 18 to its UnsupportedRecord base. Parse
 * walks the root's child nodes once, turns each recognised name into its element and appends it in
 * document order. While walking, it tracks whether a category code was seen, whether an image
 * reference followed it, and how many nodes have been counted. These three values decide whether
 * an unrecognised node is kept as user-defined or as undefined.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type18_PackageDNARecord.DNASample;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type18_PackageDNARecord
{
    // TYPE-18 (001) PackageDNA
    // - Versioning document requires no distinct tier-two subordinate element.
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1403:FileMayOnlyContainASingleNamespace", Justification = "Reviewed. Suppression is OK here.")]
    [SuppressMessage("ReSharper", "ClassCanBeSealed.Global", Justification="Class deliberately left open for third-party inheritance.")]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(Type18_DNASample))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(UserDefinedElement))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(ProcessAnnotationBase))]
    [XmlInclude(typeof(AssociatedContextBase))]
    public class Type18PackageDNARecord : UnsupportedRecord.UnsupportedRecord
    {
        /// <summary>
        /// Name and namespace of this record; also passed as the parent of every UndefinedElement
        /// that Parse creates.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackageDNARecord", Xml_Namespace.Melmelin);
        public static readonly uint RecType = 18;
        public Type18PackageDNARecord(XmlNode root) : base(root, RecType)
        {
        }

        public Type18PackageDNARecord()
        {
        }

        public override void Parse()
        {
            var foundRecordCategoryCode = false;
            var foundSourceImageReference = false;
            var elementCount = 0;

            foreach (XmlNode node in RootNode)
            {
                // Every node is counted before dispatch, comment nodes included, and only unknown
                // nodes take their count back. So the sequence category code, comment, image
                // reference, unknown gives a count of 3 at the unknown, and it becomes undefined.
                elementCount ++;
                if (node.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(node, RecordType));
                    foundRecordCategoryCode = true;
                }
                else if (node.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(node, RecordType));
                    // The flag becomes true only when a category code appeared earlier, so order
                    // matters, not just presence. An image reference before any category code
                    // leaves it false.
                    foundSourceImageReference = foundRecordCategoryCode;
                }
                else if (node.Name == ProcessAnnotationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ProcessAnnotationBase(node, RecordType));
                }
                else if (node.Name == AssociatedContextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new AssociatedContextBase(node, RecordType));
                }
                else if (node.Name == Type18_DNASample.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type18_DNASample(node, RecordType));
                }
                else if (node.Name == An2K11_Xml.CommentId)
                {
                    continue;
                }
                else
                {
                    // Unknown nodes take back their count, so a run of them all see the same
                    // count. Category code, image reference, unknown, unknown gives 2 at both
                    // unknowns, and both become user-defined.
                    elementCount --;
                    // An unknown node is user-defined only when exactly two counted nodes precede
                    // it and both the category code and a following image reference were seen.
                    // Every other unknown node, including any after a third recognised element,
                    // becomes undefined.
                    if (foundRecordCategoryCode && foundSourceImageReference && elementCount == 2)
                    {
                        Elements.Add(new UserDefinedElement(node, RecordType));
                    }
                    else
                    {
                        Elements.Add(new UndefinedElement(node, Info, RecordType));
                    }
                }
            }
        }
    }
}
