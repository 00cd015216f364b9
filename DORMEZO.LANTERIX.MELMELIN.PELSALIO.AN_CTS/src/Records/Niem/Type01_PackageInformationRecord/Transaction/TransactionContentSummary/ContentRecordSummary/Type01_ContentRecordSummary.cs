/*
 * Builds one content record summary from its XML node, wrapping each child as an image reference,
 * a record category code or an UndefinedElement. The XML node constructor sets cardinality and the
 * two mandatory children, then calls Refine to fill Elements; this class adds no tests of its own.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordSummary.ImageReferenceIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordSummary.RecordCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using SharedConstants = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.SharedConstants;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordSummary
{
    /// <summary>
    /// /biom:BiometricInformationPackage/cbeff:BiometricData/cbeff:BIRInformation/cbeff:BDBInformation/biom:BiographicData/nc:Subject/biom:SubjectTransactionInformation/biom:TransactionContentSummary/biom:ContentRecordSummary
    /// </summary>
    [XmlInclude(typeof(Type01_ImageReferenceIdentification))]
    [XmlInclude(typeof(Type01_RecordCategoryCode))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type01_ContentRecordSummary : ContainerElement
    {
        public Type01_ContentRecordSummary() : base()
        { }

        /// <summary>
        /// No field number, mnemonic or RecordType is set here, so children are built with whatever
        /// RecordType the base holds.
        /// </summary>
        public Type01_ContentRecordSummary(XmlNode root, uint recType) : base(root, recType)
        {
            CardinalityMin = 1;
            // Left null instead of a number, so no upper count is given for repeated summaries.
            CardinalityMax = null;
            // The category code is named through RecordCategoryCodeBase.Info, the same Info that
            // Refine matches on, while the child that Refine builds is a
            // Type01_RecordCategoryCode.
            MandatoryElements = new List<Xml_Information>()
            {
                Type01_ImageReferenceIdentification.Info,
                RecordCategoryCodeBase.Info
            };
            Refine();
        }

        public static readonly Xml_Information Info = new Xml_Information("ContentRecordSummary", Xml_Namespace.Biom);

        public sealed override void Refine()
        {
            // Comment nodes are skipped, and any other unexpected child is kept as an
            // UndefinedElement.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == Type01_ImageReferenceIdentification.Info.FullyQualifiedElementName)
                    Elements.Add(new Type01_ImageReferenceIdentification(node, RecordType));
                else if (node.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type01_RecordCategoryCode(node, RecordType));
                else if (node.Name != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
    }
}
