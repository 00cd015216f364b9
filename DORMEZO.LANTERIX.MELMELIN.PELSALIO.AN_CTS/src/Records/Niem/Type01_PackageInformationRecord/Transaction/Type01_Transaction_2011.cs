/*
 * Builds the in-memory model of a 2011-style Transaction container by sorting each child XML node
 * of the record's root into a typed element object. The constructor hands the node and record type
 * to the base, records the nine element kinds that cardinality analysis treats as required, and
 * then calls Refine. Refine walks the children in document order and appends one element per
 * recognised name to the inherited Elements list. The transaction category code goes through a
 * one-entry substitution-group list and a helper that checks the name again before creating the
 * element. Children that match no known name become UndefinedElement entries tagged with this
 * container's Info, while comment children are skipped.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionApplicationProfile;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionApplicationProfile.ApplicationProfileVersionIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionCategory;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionControlIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionControlReferenceIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionDate;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionDestinationOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionDomain;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionImageResolutionDetails;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionMajorVersionValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionMinorVersionValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionOriginatingOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionPriorityValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionUTCDate;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction
{

    #region XmlIncludes

    // Elements Defined in Bundle
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionOriginatingOrganization))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionImageResolutionDetails))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionMajorVersionValue))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionContentSummary_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionControlReferenceIdentification))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionCharacterSetDirectory_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionDate))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionDestinationOrganization))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionUTCDate))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionControlIdentification))]

    // Undefined
    [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
    #endregion
    // Transaction Category Code States
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionCategoryCode_2011))]
    #region XmlIncludes

    // Element defined for substitution group
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionDate))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionDestinationOrganization))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionOriginatingOrganization))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionControlIdentification))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionMinorVersionValue_2011))]

    // Additional Elements
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionCategoryCode_2011))]
    #endregion
    #region XmlIncludes

    // Element defined for substitution group
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionDomain))]

    // Additional Elements
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionApplicationProfile))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_ApplicationProfileVersionIdentification))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionPriorityValue))]
    #endregion
    public class Type01_Transaction_2011 : ContainerElement
    {
        // For serialization purposes
        public Type01_Transaction_2011()
        {
        }

        // Refine is called last, after the mandatory list is set, so a newly built instance
        // already holds its child elements; Refine is sealed, so this call from the constructor
        // cannot reach a derived override. Only the nine Info entries listed here are required.
        // UTC date, control reference identification, domain, application profile, priority value
        // and character set directory are recognised by Refine but are not in this list.
        public Type01_Transaction_2011(XmlNode root, uint recType) : base(root, recType)
        {
            // List used for Cardinality analysis
            MandatoryElements = new List<Xml_Information>
                                {
                                    TransactionDate.Type01_TransactionDate.Info,
                                    TransactionDestinationOrganization.Type01_TransactionDestinationOrganization.Info,
                                    TransactionOriginatingOrganization.Type01_TransactionOriginatingOrganization.Info,
                                    TransactionControlIdentification.Type01_TransactionControlIdentification.Info,
                                    TransactionImageResolutionDetails.Type01_TransactionImageResolutionDetails.Info,
                                    TransactionMajorVersionValue.Type01_TransactionMajorVersionValue.Info,
                                    TransactionMinorVersionValue.Type01_TransactionMinorVersionValue_2011.Info,
                                    TransactionCategory.Type01_TransactionCategoryCode_2011.Info,
                                    TransactionContentSummary.Type01_TransactionContentSummary_2011.Info
                                };

            // Determine elements specific to record
            Refine();
        }

        // Substitution group for element definitions
        private static readonly List<String> TransCatCodeSubGroup = new List<String>
                                                       {
                                                           TransactionCategory.Type01_TransactionCategoryCode_2011.Info.FullyQualifiedElementName
                                                       };

        // Record Node Definitions
        public static Xml_Information Info = new Xml_Information("Transaction", Xml_Namespace.Biom);

        // Determine which Elements are part of this record
        public sealed override void Refine()
        {
            // Each child's XmlNode.Name, which includes any namespace prefix, is compared by plain
            // string equality against each type's FullyQualifiedElementName. The first matching
            // branch wins and the later ones are not tried. Children are appended in document
            // order, and a name that appears twice yields two elements, so counting is left to the
            // cardinality analysis.
            foreach (XmlNode childNode in RootNode.ChildNodes)
            {
                #region Element Definitions
                // Create the list of Elements based on the node name
                if (childNode.Name == TransactionDate.Type01_TransactionDate.Info.FullyQualifiedElementName)
                {
                    // The transaction date node is wrapped with the container's RecordType; every
                    // branch below passes that same record type to its element.
                    Elements.Add(new TransactionDate.Type01_TransactionDate(childNode, RecordType));
                }
                else if (childNode.Name == TransactionDestinationOrganization.Type01_TransactionDestinationOrganization.Info.FullyQualifiedElementName)
                {
                    // Destination organization is one of the nine required kinds listed in the
                    // constructor.
                    Elements.Add(new TransactionDestinationOrganization.Type01_TransactionDestinationOrganization(childNode, RecordType));
                }
                else if (childNode.Name == TransactionOriginatingOrganization.Type01_TransactionOriginatingOrganization.Info.FullyQualifiedElementName)
                {
                    // Originating organization is also in the required list.
                    Elements.Add(new TransactionOriginatingOrganization.Type01_TransactionOriginatingOrganization(childNode, RecordType));
                }
                else if (childNode.Name == TransactionUTCDate.Type01_TransactionUTCDate.Info.FullyQualifiedElementName)
                {
                    // UTC date is recognised here but is absent from MandatoryElements, so it is
                    // treated as optional.
                    Elements.Add(new Type01_TransactionUTCDate(childNode, RecordType));
                }
                else if (childNode.Name == TransactionControlIdentification.Type01_TransactionControlIdentification.Info.FullyQualifiedElementName)
                {
                    // Control identification is in the required list.
                    Elements.Add(new TransactionControlIdentification.Type01_TransactionControlIdentification(childNode, RecordType));
                }
                else if (childNode.Name == TransactionControlReferenceIdentification.Type01_TransactionControlReferenceIdentification.Info.FullyQualifiedElementName)
                {
                    // Control reference identification is accepted but is not listed as mandatory.
                    Elements.Add(new TransactionControlReferenceIdentification.Type01_TransactionControlReferenceIdentification(childNode, RecordType));
                }
                else if (childNode.Name == TransactionDomain.Type01_TransactionDomain.Info.FullyQualifiedElementName)
                {
                    // Domain is named in the XmlIncludes as a substitution-group element, but it
                    // is matched directly by its own name here and not through
                    // TransCatCodeSubGroup.
                    Elements.Add(new TransactionDomain.Type01_TransactionDomain(childNode, RecordType));
                }
                else if (childNode.Name == Type01_TransactionApplicationProfile.Info.FullyQualifiedElementName)
                {
                    // Application profile is referenced without the namespace qualifier used on
                    // the other branches because a using directive imports its namespace. The
                    // version identification type included above is not created by this method.
                    Elements.Add(new Type01_TransactionApplicationProfile(childNode, RecordType));
                }
                else if (childNode.Name == TransactionImageResolutionDetails.Type01_TransactionImageResolutionDetails.Info.FullyQualifiedElementName)
                {
                    // Image resolution details is in the required list.
                    Elements.Add(new TransactionImageResolutionDetails.Type01_TransactionImageResolutionDetails(childNode, RecordType));
                }
                else if (childNode.Name == TransactionMajorVersionValue.Type01_TransactionMajorVersionValue.Info.FullyQualifiedElementName)
                {
                    // Major and minor version values are separate required elements; the minor one
                    // below uses the 2011 type.
                    Elements.Add(new TransactionMajorVersionValue.Type01_TransactionMajorVersionValue(childNode, RecordType));
                }
                else if (childNode.Name == TransactionMinorVersionValue.Type01_TransactionMinorVersionValue_2011.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new TransactionMinorVersionValue.Type01_TransactionMinorVersionValue_2011(childNode, RecordType));
                }
                else if (childNode.Name == TransactionPriorityValue.Type01_TransactionPriorityValue.Info.FullyQualifiedElementName)
                {
                    // Priority value is recognised but optional.
                    Elements.Add(new TransactionPriorityValue.Type01_TransactionPriorityValue(childNode, RecordType));
                }
                else if (TransCatCodeSubGroup.Contains(childNode.Name))
                {
                    // Only names in TransCatCodeSubGroup reach this branch, and that list holds
                    // just the 2011 category code. Adding a new member needs both a list entry and
                    // a branch in AddElementFromSubstitutionGroup. A name that is in the list but
                    // has no branch in the helper produces no element at all, not even an
                    // UndefinedElement.
                    AddElementFromSubstitutionGroup(childNode);
                }
                else if (childNode.Name == TransactionContentSummary.Type01_TransactionContentSummary_2011.Info.FullyQualifiedElementName)
                {
                    // Content summary is checked after the substitution group and is the last of
                    // the required kinds.
                    Elements.Add(new TransactionContentSummary.Type01_TransactionContentSummary_2011(childNode, RecordType));
                }
                else if (childNode.Name == TransactionCharacterSetDirectory.Type01_TransactionCharacterSetDirectory_2011.Info.FullyQualifiedElementName)
                {
                    // Character set directory is optional and uses the 2011 type.
                    Elements.Add(new Type01_TransactionCharacterSetDirectory_2011(childNode, RecordType));
                }
                else if (childNode.Name != SharedConstants.CommentId) // Don't process comments
                {
                    // Any other non-comment child is kept as an UndefinedElement tied to this
                    // container's Info rather than dropped. This includes a text node, whose Name
                    // is "#text".
                    Elements.Add(new UndefinedElement(childNode, Info, RecordType));
                }
                #endregion
            }
        }

        /// <summary>
        /// Evaluate substitution group and create appropriate Elements
        /// </summary>
        /// <param name="node">The xml node substitution group item</param>
        private void AddElementFromSubstitutionGroup(XmlNode node)
        {
            // If a substitution group member exists
            if (TransCatCodeSubGroup.Contains(node.Name))
            {
                // Determine the element type for the substitution group
                if (node.Name == TransactionCategory.Type01_TransactionCategoryCode_2011.Info.FullyQualifiedElementName)
                {
                    // The membership test above repeats the caller's check, so the helper also
                    // works when called directly. A listed name with no matching branch falls
                    // through and adds nothing.
                    Elements.Add(new TransactionCategory.Type01_TransactionCategoryCode_2011(node, RecordType));
                }
            }
        }
    }
}
