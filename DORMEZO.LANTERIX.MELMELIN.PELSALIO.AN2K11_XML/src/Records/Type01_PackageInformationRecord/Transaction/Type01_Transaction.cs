/*
 * Reads the transaction container of a package-information record from XML into a list of typed
 * child elements. The constructor that takes a node records which child kinds are mandatory and
 * then calls Parse. Parse walks the root node's children once and compares each child's qualified
 * name with the Info of each known element type. On a match it appends a wrapper built from that
 * node and the record type to Elements. The category code is routed through a one-entry
 * substitution-group list and a helper, and any other unrecognised child except comment nodes is
 * kept as an UndefinedElement rather than dropped.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionCategory;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionControlIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionImageResolutionDetails;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionDate;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionDestinationOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionOriginatingOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionUTCDate;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionControlReferenceIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionDomain;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionApplicationProfile;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionApplicationProfile.ApplicationProfileVersionIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionContentSummary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionMajorVersionValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionMinorVersionValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionPriorityValue;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction
{
    // The XmlInclude attributes tell XmlSerializer about the concrete element types this container
    // can hold, so instances of those types can be serialized and read back.
    [Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionControlIdentification))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionCategoryCode))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionMajorVersionValue))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionCharacterSetDirectory))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionDestinationOrganization))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionOriginatingOrganization))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionUTCDate))]
    [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionCategoryCode))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionDate))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionDestinationOrganization))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionOriginatingOrganization))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionControlIdentification))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionImageResolutionDetails))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionDate))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionMinorVersionValue))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionContentSummary))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionControlReferenceIdentification))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionDomain))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionApplicationProfile))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_ApplicationProfileVersionIdentification))]
    [System.Xml.Serialization.XmlInclude(typeof(Type01_TransactionPriorityValue))]
    public class Type01_Transaction : ContainerElement
    {
        // Qualified name of this container in the Biom namespace. It is also passed to every
        // UndefinedElement created in Parse as the parent's information.
        public static Xml_Information Info = new Xml_Information("Transaction", Xml_Namespace.Biom);

        // Names accepted through the substitution-group path in Parse; it holds only the category
        // code's qualified name. A name added here also needs a branch in
        // AddElementFromSubstitutionGroup, or nodes with that name are neither wrapped nor stored
        // as undefined.
        private static readonly List<string> TransCatCodeSubGroup = new List<string>
                                                                    {
                                                                        Type01_TransactionCategoryCode.Info.FullyQualifiedElementName
                                                                    };


        // Parameterless constructor for XmlSerializer, which needs one to create the object; it
        // builds nothing and does not parse.
        public Type01_Transaction()
        {
        }
        // Builds the container from an XML node: the base constructor receives the node and the
        // record type, and Parse then fills Elements from the node's children.
        public Type01_Transaction(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Nine child kinds are marked mandatory. The UTC date, control reference
            // identification, domain, application profile, priority value and character set
            // directory are parsed below but are absent from this list, so they are optional at
            // this level.
            MandatoryElements = new List<Xml_Information>()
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
            // Parse is sealed, so calling it from the constructor cannot reach an override in a
            // derived class.
            Parse();
        }

        // Each child is tested against the known names in turn, and continue skips the remaining
        // tests once one matches. Children are added in document order, and a repeated child is
        // wrapped and added each time, so Elements can hold several elements of the same kind.
        public sealed override void Parse()
        {
            foreach(XmlNode node in RootNode.ChildNodes)
            {
                if(node.Name == Type01_TransactionDate.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionDate(node, RecordType));
                    continue;
                }
                if(node.Name == Type01_TransactionDestinationOrganization.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionDestinationOrganization(node, RecordType));
                    continue;
                }
                if(node.Name == Type01_TransactionOriginatingOrganization.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionOriginatingOrganization(node, RecordType));
                    continue;
                }
                if(node.Name == Type01_TransactionUTCDate.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionUTCDate(node, RecordType));
                    continue;
                }
                if(node.Name == Type01_TransactionControlIdentification.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionControlIdentification(node, RecordType));
                    continue;
                }
                if(node.Name == Type01_TransactionControlReferenceIdentification.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionControlReferenceIdentification(node, RecordType));
                    continue;
                }
                if(node.Name == Type01_TransactionDomain.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionDomain(node, RecordType));
                    continue;
                }
                if(node.Name == Type01_TransactionApplicationProfile.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionApplicationProfile(node, RecordType));
                    continue;
                }
                if(node.Name == Type01_TransactionImageResolutionDetails.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionImageResolutionDetails(node, RecordType));
                    continue;
                }
                if(node.Name == Type01_TransactionMajorVersionValue.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionMajorVersionValue(node, RecordType));
                    continue;
                }
                if(node.Name == Type01_TransactionMinorVersionValue.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionMinorVersionValue(node, RecordType));
                    continue;
                }
                if(node.Name == Type01_TransactionPriorityValue.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionPriorityValue(node, RecordType));
                    continue;
                }
                // The category code is not tested by name directly; its name is looked up in the
                // substitution-group list and the helper builds the element.
                if(TransCatCodeSubGroup.Contains(node.Name))
                {
                    AddElementFromSubstitutionGroup(node);
                    continue;
                }
                if(node.Name == Type01_TransactionContentSummary.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionContentSummary(node, RecordType));
                    continue;
                }
                if(node.Name == Type01_TransactionCharacterSetDirectory.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_TransactionCharacterSetDirectory(node, RecordType));
                    continue;
                }
                // Fallback for a child that no test above matched. A node whose name equals
                // An2K11_Xml.CommentId is ignored, and any other is wrapped as an UndefinedElement
                // with this container's Info so it stays in Elements.
                if(node.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }

        // Builds the element for a member of the substitution group. The repeated membership check
        // makes the method return without adding anything when it is called with a name outside
        // the list, and with the list as it stands the only member produces a
        // Type01_TransactionCategoryCode.
        private void AddElementFromSubstitutionGroup(XmlNode node)
        {
            if (!TransCatCodeSubGroup.Contains(node.Name))
                return;

            if (node.Name == Type01_TransactionCategoryCode.Info.FullyQualifiedElementName)
                Elements.Add(new Type01_TransactionCategoryCode(node, RecordType));
        }
    }
}
