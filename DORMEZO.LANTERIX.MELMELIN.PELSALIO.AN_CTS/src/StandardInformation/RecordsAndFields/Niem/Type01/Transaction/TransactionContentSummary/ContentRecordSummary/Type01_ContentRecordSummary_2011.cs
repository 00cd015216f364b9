/*
 * Builds the 2011 ContentRecordSummary container from an XElement and turns each of its direct
 * child elements into a typed element object. The constructor hands the node and record type to
 * the base class, sets the cardinality and the mandatory child names, and then calls Refine.
 * Refine compares each child's fully qualified name against the known names. Matches become an
 * image reference identification or a 2011 record category code. Comment nodes are skipped, and
 * any other child is kept as an UndefinedElement tagged with this container's Info. Every child
 * receives the container's RecordType.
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
    /// XmlInclude tells XmlSerializer which concrete types may appear in Elements, so those objects
    /// can be written and read back through their base type.
    /// </summary>
    [XmlInclude(typeof (UndefinedElement))]
    [XmlInclude(typeof (Type01_ImageReferenceIdentification))]
    [XmlInclude(typeof (Type01_RecordCategoryCode_2011))]
    public class Type01_ContentRecordSummary_2011 : ContainerElement
    {
        /// <summary>
        /// The parent TransactionContentSummary field matches child nodes against this name and
        /// namespace, and UndefinedElement children use it to identify their container.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(
            "ContentRecordSummary", Xml_Namespace.Biom);

        /// <summary>
        /// XmlSerializer needs a parameterless constructor; this one builds no children and does
        /// not call Refine.
        /// </summary>
        public Type01_ContentRecordSummary_2011()
        {
        }

        public Type01_ContentRecordSummary_2011(XElement root, uint recType)
            : base(root, recType)
        {
            // The container must occur at least once; the maximum is left null rather than given a
            // number.
            CardinalityMin = 1;
            CardinalityMax = null;
            // RecordCategoryCodeBase.Info is the same name that Refine matches before building the
            // 2011 record category code.
            MandatoryElements = new List<Xml_Information>
                                    {
                                        Type01_ImageReferenceIdentification.Info,
                                        RecordCategoryCodeBase.Info
                                    };

            // Refine reads RootNode and RecordType, so it is called only after base(root, recType)
            // and the settings above have run; because Refine is sealed, no derived class can
            // change what this call does.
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

                if (node.FullyQualifiedName() == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_RecordCategoryCode_2011(node, RecordType));
                    continue;
                }

                // Comment nodes are dropped silently; an unrecognised name is kept as an
                // UndefinedElement rather than discarded, so it stays visible in Elements.
                if (node.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
