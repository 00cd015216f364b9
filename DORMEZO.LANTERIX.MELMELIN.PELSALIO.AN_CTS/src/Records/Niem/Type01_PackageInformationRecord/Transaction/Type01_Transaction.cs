/*
 * Parses one transaction element of a Type-1 record from XML. The constructor sets which child
 * elements are mandatory and then calls Refine at once. Refine walks the container's direct child
 * nodes and wraps each one in the element class whose fully qualified name it matches. The
 * category code goes through a substitution-group helper instead of a direct constructor call.
 * Comment nodes are skipped, and any other unrecognised node is kept as an UndefinedElement tagged
 * with this container's Info. Every wrapper gets the record type passed to the constructor, so
 * that value must be right before Refine runs.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionApplicationProfile;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionApplicationProfile.ApplicationProfileVersionIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionCategory;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionControlIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionControlReferenceIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionDate;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionDestinationOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionDomain;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionImageResolutionDetails;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionMajorVersionValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionMinorVersionValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionOriginatingOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionPriorityValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionUTCDate;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction
{
    /// <summary>
    /// Each XmlInclude names a derived type that XmlSerializer must know about to handle instances
    /// reached through a base-typed member. A child element type left out of this list would make
    /// serialising a transaction that contains it throw.
    /// </summary>
    [XmlInclude(typeof(Type01_TransactionDate))]
    [XmlInclude(typeof(Type01_TransactionDestinationOrganization))]
    [XmlInclude(typeof(Type01_TransactionOriginatingOrganization))]
    [XmlInclude(typeof(Type01_TransactionUTCDate))]
    [XmlInclude(typeof(Type01_TransactionControlIdentification))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type01_TransactionCategoryCode))]
    [XmlInclude(typeof(Type01_TransactionDate))]
    [XmlInclude(typeof(Type01_TransactionDestinationOrganization))]
    [XmlInclude(typeof(Type01_TransactionOriginatingOrganization))]
    [XmlInclude(typeof(Type01_TransactionControlIdentification))]
    [XmlInclude(typeof(Type01_TransactionImageResolutionDetails))]
    [XmlInclude(typeof(Type01_TransactionMajorVersionValue))]
    [XmlInclude(typeof(Type01_TransactionMinorVersionValue))]
    [XmlInclude(typeof(Type01_TransactionCategoryCode))]
    [XmlInclude(typeof(Type01_TransactionContentSummary))]
    [XmlInclude(typeof(Type01_TransactionControlReferenceIdentification))]
    [XmlInclude(typeof(Type01_TransactionDomain))]
    [XmlInclude(typeof(Type01_TransactionApplicationProfile))]
    [XmlInclude(typeof(Type01_ApplicationProfileVersionIdentification))]
    [XmlInclude(typeof(Type01_TransactionPriorityValue))]
    [XmlInclude(typeof(Type01_TransactionCharacterSetDirectory))]
    public class Type01_Transaction : ContainerElement
    {
        #region Static Fields

        // ReSharper disable once InconsistentNaming
        public static Xml_Information Info = new Xml_Information("Transaction", Xml_Namespace.Biom);

        /// <summary>
        /// Names in the category-code substitution group. Refine sends any node whose name is in
        /// this list to AddElementFromSubstitutionGroup. The list holds exactly one name, so the
        /// helper only ever sees the category code element.
        /// </summary>
        private static readonly List<string> TransCatCodeSubGroup = new List<string>
                                                                    {
                                                                        Type01_TransactionCategoryCode.Info.FullyQualifiedElementName
                                                                    };

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// XmlSerializer can create the type only through a public parameterless constructor. No
        /// parsing happens on this path, and MandatoryElements is not set.
        /// </summary>
        public Type01_Transaction()
        {
        }

        /// <summary>
        /// Refine reads RootNode and RecordType, which come from the root and recType handed to the
        /// base here. Refine is called last, so the children are parsed as soon as the object
        /// exists.
        /// </summary>
        public Type01_Transaction(XmlNode root, uint recType) : base(root, recType)
        {
            // Nine of the fifteen names Refine recognises are mandatory. The UTC date, control
            // reference identification, domain, application profile, priority value and character
            // set directory may be absent. A new required child needs its Info here as well as a
            // branch in Refine.
            MandatoryElements = new List<Xml_Information>
                                {
                                    Type01_TransactionDate.Info,
                                    Type01_TransactionDestinationOrganization.Info,
                                    Type01_TransactionOriginatingOrganization.Info,
                                    Type01_TransactionControlIdentification.Info,
                                    Type01_TransactionImageResolutionDetails.Info,
                                    Type01_TransactionMajorVersionValue.Info,
                                    Type01_TransactionMinorVersionValue.Info,
                                    Type01_TransactionCategoryCode.Info,
                                    Type01_TransactionContentSummary.Info
                                };
            Refine();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sealed, so the call from the constructor always runs this body. Each child is compared
        /// with the names below in turn and the first match wins. Every branch ends in continue, so
        /// a node yields at most one element. Example: a child whose name equals
        /// Type01_TransactionDate.Info.FullyQualifiedElementName becomes a Type01_TransactionDate
        /// built with this container's RecordType.
        /// </summary>
        public sealed override void Refine()
        {
            // Only the direct children of the container node are visited.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == Type01_TransactionDate.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionDate(node, RecordType));
                    continue;
                }

                if (node.Name == Type01_TransactionDestinationOrganization.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionDestinationOrganization(node, RecordType));
                    continue;
                }

                if (node.Name == Type01_TransactionOriginatingOrganization.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionOriginatingOrganization(node, RecordType));
                    continue;
                }

                if (node.Name == Type01_TransactionUTCDate.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionUTCDate(node, RecordType));
                    continue;
                }

                if (node.Name == Type01_TransactionControlIdentification.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionControlIdentification(node, RecordType));
                    continue;
                }

                if (node.Name == Type01_TransactionControlReferenceIdentification.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionControlReferenceIdentification(node, RecordType));
                    continue;
                }

                if (node.Name == Type01_TransactionDomain.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionDomain(node, RecordType));
                    continue;
                }

                if (node.Name == Type01_TransactionApplicationProfile.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionApplicationProfile(node, RecordType));
                    continue;
                }

                if (node.Name == Type01_TransactionImageResolutionDetails.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionImageResolutionDetails(node, RecordType));
                    continue;
                }

                if (node.Name == Type01_TransactionMajorVersionValue.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionMajorVersionValue(node, RecordType));
                    continue;
                }

                if (node.Name == Type01_TransactionMinorVersionValue.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionMinorVersionValue(node, RecordType));
                    continue;
                }

                if (node.Name == Type01_TransactionPriorityValue.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionPriorityValue(node, RecordType));
                    continue;
                }

                // The category code is matched by list membership, not by a direct name test. Any
                // name added to TransCatCodeSubGroup also needs its own branch in
                // AddElementFromSubstitutionGroup. Without one, the node is consumed here but
                // produces no element, not even an UndefinedElement.
                if (TransCatCodeSubGroup.Contains(node.Name))
                {
                    AddElementFromSubstitutionGroup(node);
                    continue;
                }

                if (node.Name == Type01_TransactionContentSummary.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionContentSummary(node, RecordType));
                    continue;
                }

                if (node.Name == Type01_TransactionCharacterSetDirectory.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionCharacterSetDirectory(node, RecordType));
                    continue;
                }

                // Comment nodes produce no element. Any other name that no branch above knows is
                // kept as an UndefinedElement carrying this container's Info, so it still appears
                // in Elements.
                if (node.Name != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        /// <summary>
        /// Reached from Refine only after the same membership check, so the repeated check always
        /// passes on that path. Only an exact match on the category code name adds an element.
        /// </summary>
        private void AddElementFromSubstitutionGroup(XmlNode node)
        {

            if (TransCatCodeSubGroup.Contains(node.Name))
            {
                if (node.Name == Type01_TransactionCategoryCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionCategoryCode(node, RecordType));
                }

            }
            return;
        }
        #endregion
    }
}
