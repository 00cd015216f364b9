/*
 * Builds the 2013 ContentRecordSummary container from an XElement, in the same way as the 2011
 * version. The one difference is that a record category code child becomes the 2013 code type. The
 * constructor sets the cardinality and mandatory children and then calls Refine. Refine walks the
 * direct child elements in document order. Known names become typed elements, comment nodes are
 * skipped, and every other child becomes an UndefinedElement carrying this container's Info. Each
 * child is given the container's RecordType.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionContentSummary.ContentRecordSummary.ImageReferenceIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionContentSummary.ContentRecordSummary.RecordCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionContentSummary.ContentRecordQuantity;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionContentSummary.ContentRecordSummary
{
    /// <summary>
    /// These XmlInclude entries list the element types Refine can put into Elements, so
    /// XmlSerializer can handle them through the base type; the record category entry is the 2013
    /// type.
    /// </summary>
    [XmlInclude(typeof (UndefinedElement))]
    [XmlInclude(typeof (Type01_ImageReferenceIdentification))]
    [XmlInclude(typeof (Type01_RecordCategoryCode_2013))]
    public class Type01_ContentRecordSummary_2013 : ContainerElement
    {
        /// <summary>
        /// This carries the same element name and namespace as the 2011 container, so a node
        /// matches either Info.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(
            "ContentRecordSummary", Xml_Namespace.Biom);

        /// <summary>
        /// This parameterless constructor is for XmlSerializer; it leaves Elements unpopulated.
        /// </summary>
        public Type01_ContentRecordSummary_2013()
        {
        }

        public Type01_ContentRecordSummary_2013(XElement root, uint recType)
            : base(root, recType)
        {
            // The minimum is one occurrence, and the maximum is left null instead of a number.
            CardinalityMin = 1;
            CardinalityMax = null;
            MandatoryElements = new List<Xml_Information>
                                    {
                                        Type01_ImageReferenceIdentification.Info,
                                        RecordCategoryCodeBase.Info
                                    };

            // Refine runs last, after the base constructor has received the node and record type
            // that it reads.
            Refine();
        }

        public sealed override void Refine()
        {
            foreach (XElement node in RootNode.Elements())
            {
                if (node.FullyQualifiedName() == Type01_ImageReferenceIdentification.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_ImageReferenceIdentification(node, RecordType));
                    continue;
                }

                // The name is matched through RecordCategoryCodeBase.Info, but the object built is
                // the 2013 code class.
                if (node.FullyQualifiedName() == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_RecordCategoryCode_2013(node, RecordType));
                    continue;
                }

                // A node that is neither known nor a comment still produces an entry, as an
                // UndefinedElement, so unknown content is not lost.
                if (node.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
