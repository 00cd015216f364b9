/*
 * Builds the 2013 transaction container of the Type01 package record from its XML node. The XML
 * constructor records nine mandatory child kinds and then calls Refine. Refine walks the child
 * nodes in document order and maps each known name to its concrete element type, passing along
 * this container's record type. Category-code names go through a one-entry substitution group list
 * and the private AddElementFromSubstitutionGroup helper instead of a direct comparison. Comment
 * nodes are skipped, and any unknown child is kept as an UndefinedElement tagged with the
 * container's Info. The XmlInclude attributes name the concrete child types so that XmlSerializer
 * recognizes them when handling this type.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionCategory;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionDate;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionImageResolutionDetails;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;

    // Every type that Refine can create is listed here. A created type missing from this list
    // would make XmlSerializer fail with an unexpected-type error when serializing.
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionPriorityValue.Type01_TransactionPriorityValue))]
    [XmlInclude(typeof(TransactionGeographicNameSetCode.Type01_TransactionGeographicNameSetCode))]
    [XmlInclude(typeof(Transaction.TransactionMinorVersionValue.Type01_TransactionMinorVersionValue_2013))]
    [XmlInclude(typeof(TransactionMajorVersionValue.Type01_TransactionMajorVersionValue))]
    [XmlInclude(typeof(Transaction.TransactionOriginatingOrganization.Type01_TransactionOriginatingOrganization))]
    [XmlInclude(typeof(TransactionUTCDate.Type01_TransactionUTCDate))]
    [XmlInclude(typeof(TransactionControlIdentification.Type01_TransactionControlIdentification))]
    [XmlInclude(typeof(UndefinedRecord.UndefinedElement))]
    [XmlInclude(typeof(TransactionCategory.Type01_TransactionCategoryCode_2013))]
    [XmlInclude(typeof(TransactionDate.Type01_TransactionDate))]
    [XmlInclude(typeof(TransactionDestinationOrganization.Type01_TransactionDestinationOrganization))]
    [XmlInclude(typeof(TransactionOriginatingOrganization.Type01_TransactionOriginatingOrganization))]
    [XmlInclude(typeof(TransactionControlIdentification.Type01_TransactionControlIdentification))]
    [XmlInclude(typeof(TransactionImageResolutionDetails.Type01_TransactionImageResolutionDetails))]
    [XmlInclude(typeof(TransactionApplicationProfile.Type01_TransactionApplicationProfile))]
    [XmlInclude(typeof(TransactionDomain.Type01_TransactionDomain))]
    [XmlInclude(typeof(TransactionDate.Type01_TransactionDate))]
    [XmlInclude(typeof(TransactionContentSummary.Type01_TransactionContentSummary_2013))]
    [XmlInclude(typeof(TransactionControlReferenceIdentification.Type01_TransactionControlReferenceIdentification))]
    [XmlInclude(typeof(TransactionCategory.Type01_TransactionCategoryCode_2013))]
    [XmlInclude(typeof(TransactionDestinationOrganization.Type01_TransactionDestinationOrganization))]
    [XmlInclude(typeof(TransactionApplicationProfile.ApplicationProfileVersionIdentification.Type01_ApplicationProfileVersionIdentification))]
    [XmlInclude(typeof(TransactionCharacterSetDirectory.Type01_TransactionCharacterSetDirectory_2013))]
    public class Type01_Transaction_2013 : ContainerElement
    {
        // Holds only the 2013 category code's qualified name. A name added here also needs a
        // branch in AddElementFromSubstitutionGroup, or nodes with that name are silently dropped.
        private static readonly List<string> TransCatCodeSubGroup = new List<string> { TransactionCategory.Type01_TransactionCategoryCode_2013.Info.FullyQualifiedElementName };
        // Element name and namespace of the container itself. It is also attached to every
        // UndefinedElement created for an unknown child.
        public static Xml_Information Info = new Xml_Information("Transaction", Xml_Namespace.Biom);

        // Parameterless constructor for XmlSerializer. It neither sets MandatoryElements nor calls
        // Refine.
        public Type01_Transaction_2013()
        {
        }

        public Type01_Transaction_2013(XmlNode root, uint recType) : base(root, recType)
        {
            // Lists nine required child kinds. Refine only builds elements and does not check that
            // these are present.
            this.MandatoryElements = new List<Xml_Information>
            {
                TransactionDate.Type01_TransactionDate.Info,
                TransactionDestinationOrganization.Type01_TransactionDestinationOrganization.Info,
                Transaction.TransactionOriginatingOrganization.Type01_TransactionOriginatingOrganization.Info,
                TransactionControlIdentification.Type01_TransactionControlIdentification.Info,
                TransactionImageResolutionDetails.Type01_TransactionImageResolutionDetails.Info,
                TransactionMajorVersionValue.Type01_TransactionMajorVersionValue.Info,
                Transaction.TransactionMinorVersionValue.Type01_TransactionMinorVersionValue_2013.Info,
                TransactionCategory.Type01_TransactionCategoryCode_2013.Info,
                TransactionContentSummary.Type01_TransactionContentSummary_2011.Info
            };
            // Children are parsed during construction, so Elements is filled as soon as the XML
            // constructor returns.
            this.Refine();
        }

        // Sealed so that the call from the constructor cannot reach a subclass override, which
        // would run before the subclass's own constructor body.
        public override sealed void Refine()
        {
            // Nodes are handled one at a time in document order, so Elements keeps the XML order
            // and each repeated child produces its own element. The first branch whose name
            // matches wins.
            foreach (XmlNode node in this.RootNode.ChildNodes)
            {
                if (node.Name == TransactionDate.Type01_TransactionDate.Info.FullyQualifiedElementName)
                {
                    // Each branch passes this.RecordType, so all children share the container's
                    // record type.
                    this.Elements.Add(new TransactionDate.Type01_TransactionDate(node, this.RecordType));
                }
                else if (node.Name == TransactionDestinationOrganization.Type01_TransactionDestinationOrganization.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new TransactionDestinationOrganization.Type01_TransactionDestinationOrganization(node, this.RecordType));
                }
                else if (node.Name == Transaction.TransactionOriginatingOrganization.Type01_TransactionOriginatingOrganization.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Transaction.TransactionOriginatingOrganization.Type01_TransactionOriginatingOrganization(node, this.RecordType));
                }
                else if (node.Name == TransactionUTCDate.Type01_TransactionUTCDate.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new TransactionUTCDate.Type01_TransactionUTCDate(node, this.RecordType));
                }
                else if (node.Name == TransactionControlIdentification.Type01_TransactionControlIdentification.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new TransactionControlIdentification.Type01_TransactionControlIdentification(node, this.RecordType));
                }
                else if (node.Name == TransactionControlReferenceIdentification.Type01_TransactionControlReferenceIdentification.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new TransactionControlReferenceIdentification.Type01_TransactionControlReferenceIdentification(node, this.RecordType));
                }
                else if (node.Name == TransactionDomain.Type01_TransactionDomain.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new TransactionDomain.Type01_TransactionDomain(node, this.RecordType));
                }
                else if (node.Name == TransactionApplicationProfile.Type01_TransactionApplicationProfile.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new TransactionApplicationProfile.Type01_TransactionApplicationProfile(node, this.RecordType));
                }
                else if (node.Name == TransactionImageResolutionDetails.Type01_TransactionImageResolutionDetails.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new TransactionImageResolutionDetails.Type01_TransactionImageResolutionDetails(node, this.RecordType));
                }
                else if (node.Name == TransactionMajorVersionValue.Type01_TransactionMajorVersionValue.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new TransactionMajorVersionValue.Type01_TransactionMajorVersionValue(node, this.RecordType));
                }
                else if (node.Name == Transaction.TransactionMinorVersionValue.Type01_TransactionMinorVersionValue_2013.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Transaction.TransactionMinorVersionValue.Type01_TransactionMinorVersionValue_2013(node, this.RecordType));
                }
                else if (node.Name == DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionPriorityValue.Type01_TransactionPriorityValue.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionPriorityValue.Type01_TransactionPriorityValue(node, this.RecordType));
                }
                else if (TransCatCodeSubGroup.Contains(node.Name))
                {
                    this.AddElementFromSubstitutionGroup(node);
                }
                else if (node.Name == TransactionContentSummary.Type01_TransactionContentSummary_2013.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new TransactionContentSummary.Type01_TransactionContentSummary_2013(node, this.RecordType));
                }
                else if (node.Name == TransactionCharacterSetDirectory.Type01_TransactionCharacterSetDirectory_2013.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new TransactionCharacterSetDirectory.Type01_TransactionCharacterSetDirectory_2013(node, this.RecordType));
                }
                else if (node.Name == TransactionGeographicNameSetCode.Type01_TransactionGeographicNameSetCode.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new TransactionGeographicNameSetCode.Type01_TransactionGeographicNameSetCode(node, this.RecordType));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    this.Elements.Add(new UndefinedElement(node, Info, this.RecordType));
                }
            }
        }

        // Creates the concrete element for a member of the category substitution group. It repeats
        // the membership check, so a call with an unrelated node adds nothing. A listed name
        // without its own inner branch is also ignored, and no UndefinedElement is created for it.
        private void AddElementFromSubstitutionGroup(XmlNode node)
        {
            if (TransCatCodeSubGroup.Contains(node.Name))
            {
                // Only the 2013 category code is handled, matching the single entry in
                // TransCatCodeSubGroup.
                if (node.Name == TransactionCategory.Type01_TransactionCategoryCode_2013.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new TransactionCategory.Type01_TransactionCategoryCode_2013(node, this.RecordType));
                }
            }
        }
    }
}
