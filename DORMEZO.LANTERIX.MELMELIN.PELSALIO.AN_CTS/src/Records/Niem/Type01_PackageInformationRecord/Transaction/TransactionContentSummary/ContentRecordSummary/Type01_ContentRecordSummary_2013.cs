/*
 * Parses one content record summary entry, a container that pairs an image reference
 * identification with a record category code. The XmlNode constructor sets the cardinality and the
 * mandatory children, then Refine maps each child node to a typed element or, for an unknown name
 * other than a comment, to an UndefinedElement.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordSummary.ImageReferenceIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordSummary.RecordCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordSummary
{
    [XmlInclude(typeof(Type01_RecordCategoryCode_2013))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type01_ImageReferenceIdentification))]
    public class Type01_ContentRecordSummary_2013 : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ContentRecordSummary", Xml_Namespace.Biom);

        public Type01_ContentRecordSummary_2013()
        {
        }

        public Type01_ContentRecordSummary_2013(XmlNode root, uint recType)
            : base(root, recType)
        {
            // At least one summary is required, and CardinalityMax stays null, so no numeric upper
            // bound is set here.
            CardinalityMin = 1;
            CardinalityMax = null;
            // The category code is named through RecordCategoryCodeBase.Info, the same key Refine
            // uses to recognize it, so the mandatory list and the parsing agree on the element
            // name.
            MandatoryElements = new List<Xml_Information>
                {
                    Type01_ImageReferenceIdentification.Info,
                    RecordCategoryCodeBase.Info
                };
            Refine();
        }

        public override sealed void Refine()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == Type01_ImageReferenceIdentification.Info.FullyQualifiedElementName)
                    Elements.Add(new Type01_ImageReferenceIdentification(node, RecordType));
                else if (node.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type01_RecordCategoryCode_2013(node, RecordType));
                else if (node.Name != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
    }
}
