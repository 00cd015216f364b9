/*
 * Represents one ContentRecordSummary entry of the transaction content field: a container whose
 * children are an image reference identification and a record category code. The XML constructor
 * sets a minimum of one occurrence and a null maximum, lists both children as mandatory, and then
 * calls Refine. Refine dispatches on each child node's name, building
 * Type01_ImageReferenceIdentification or Type01_RecordCategoryCode_2011 and skipping comment
 * nodes. Unknown nodes are kept as UndefinedElement entries with this container's Info.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordSummary
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordSummary.ImageReferenceIdentification;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordSummary.RecordCategoryCode;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;

    /// <summary>
    /// NIEM conformant XML element.
    /// <para>Deleted Tag: CNS</para>
    /// </summary>
    [XmlInclude(typeof(Type01_ImageReferenceIdentification))]
    [XmlInclude(typeof(Type01_RecordCategoryCode_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord.UndefinedElement))]
    public class Type01_ContentRecordSummary_2011 : ContainerElement
    {
        public Type01_ContentRecordSummary_2011()
        { }
        public Type01_ContentRecordSummary_2011(XmlNode root, uint recType)
            : base(root, recType)
        {
            CardinalityMin = 1;
            // CardinalityMax is nullable, and null is used here instead of a number, so no maximum
            // count is given.
            CardinalityMax = null;
            // The record category code is identified through RecordCategoryCodeBase.Info, the same
            // descriptor Refine uses for matching, so the mandatory list and the dispatch stay
            // consistent.
            MandatoryElements = new List<Xml_Information> { Type01_ImageReferenceIdentification.Info,
                                                        RecordCategoryCodeBase.Info
                                                      };
            Refine();
        }

        public static readonly Xml_Information Info = new Xml_Information("ContentRecordSummary", Xml_Namespace.Biom);

        public sealed override void Refine()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == Type01_ImageReferenceIdentification.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_ImageReferenceIdentification(node, RecordType));
                }
                else if (node.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    // A node matching the base descriptor is built as the 2011 variant,
                    // Type01_RecordCategoryCode_2011.
                    Elements.Add(new Type01_RecordCategoryCode_2011(node, RecordType));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    Elements.Add(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord.UndefinedElement(node, Info, RecordType));
                }
            }
        }

    }
}
