/*
 * Represents the ImageReferenceIdentification element inside a content record summary, with values
 * described by Info_01_003_IDC_2011. Its XML constructor registers IdentificationID as the only
 * valid child and then calls Refine. Refine builds an IdentificationID for each matching child
 * node and skips comment nodes. Every other node is wrapped in an UndefinedElement that records
 * this element's Info as its parent.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordSummary.ImageReferenceIdentification
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
    using System.Linq;

    /// <summary>
    /// Type 1 PIR, Field 1.03 Transaction Content, Char.9 Image Reference Identification
    /// Deleted Tag: IDC
    /// </summary>
    [XmlInclude(typeof(IdentificationID))]
    public class Type01_ImageReferenceIdentification : ValueElement
    {
        /// <summary>
        /// The parameterless constructor does no parsing, so Refine never fills Elements for
        /// objects built this way.
        /// </summary>
        public Type01_ImageReferenceIdentification()
        { }
        public Type01_ImageReferenceIdentification(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Assigned before Refine, which reads it; no cardinality is set here, so whatever the
            // base holds is kept.
            ValidSubElements = new List<Xml_Information> { IdentificationID.Info };
            Refine();
        }

        public static readonly Xml_Information Info = new Xml_Information("ImageReferenceIdentification", Xml_Namespace.Biom);

        /// <summary>
        /// Returns a fresh description object on each read.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => new Info_01_003_IDC_2011();

        public sealed override void Refine()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
                {
                    Elements.Add(new IdentificationID(node, RecordType));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    Elements.Add(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord.UndefinedElement(node, Info, RecordType));
                }
            }
        }        
    }
}
