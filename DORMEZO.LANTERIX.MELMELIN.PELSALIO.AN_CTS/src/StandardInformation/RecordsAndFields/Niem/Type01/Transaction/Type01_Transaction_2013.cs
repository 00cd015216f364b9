/*
 * Turns one XML transaction node of a Type-1 record into a container of typed child-element
 * objects. The XML-taking constructor hands the node and record type to the ContainerElement base,
 * fills MandatoryElements, and then calls Refine. Refine walks the node's direct children in
 * document order and appends one wrapper object to Elements for each name it recognizes. The
 * category code is matched through a substitution-group list and a helper method. Comment nodes
 * are skipped, and any other unrecognized child becomes an UndefinedElement tagged with this
 * container's Info.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionMajorVersionValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionImageResolutionDetails;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionGeographicNameSetCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionDomain;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionDestinationOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionDate;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionControlReferenceIdentification;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionApplicationProfile;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionCategory;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionCharacterSetDirectory;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionContentSummary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionControlIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionMinorVersionValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionOriginatingOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionPriorityValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionUTCDate;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionCategory;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction
{
    // XmlSerializer only knows about derived types that are declared up front, so each
    // child-element class that can sit in Elements is listed here. Without an entry, serializing a
    // container that holds that child type would fail at run time. Some types are listed more than
    // once; the serializer still resolves each one to a single type.
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionUTCDate.Type01_TransactionUTCDate))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionCategory.Type01_TransactionCategoryCode_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionApplicationProfile.Type01_TransactionApplicationProfile))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionApplicationProfile.ApplicationProfileVersionIdentification.Type01_ApplicationProfileVersionIdentification))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionMinorVersionValue.Type01_TransactionMinorVersionValue_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionDate.Type01_TransactionDate))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionDestinationOrganization.Type01_TransactionDestinationOrganization))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionOriginatingOrganization.Type01_TransactionOriginatingOrganization))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionControlIdentification.Type01_TransactionControlIdentification))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements.UndefinedElement))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionCategory.Type01_TransactionCategoryCode_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionDate.Type01_TransactionDate))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionDestinationOrganization.Type01_TransactionDestinationOrganization))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionOriginatingOrganization.Type01_TransactionOriginatingOrganization))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionControlIdentification.Type01_TransactionControlIdentification))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionImageResolutionDetails.Type01_TransactionImageResolutionDetails))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionMajorVersionValue.Type01_TransactionMajorVersionValue))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionDomain.Type01_TransactionDomain))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionGeographicNameSetCode.Type01_TransactionGeographicNameSetCode))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionControlReferenceIdentification.Type01_TransactionControlReferenceIdentification))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionContentSummary.Type01_TransactionContentSummary_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionPriorityValue.Type01_TransactionPriorityValue))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionCharacterSetDirectory.Type01_TransactionCharacterSetDirectory_2013))]
    public class Type01_Transaction_2013 : ContainerElement
    {
        // Carries the element name "Transaction" and the Biom namespace, and is the key Refine
        // compares against for a node like this one. Refine also passes it to each
        // UndefinedElement so that an unrecognized child records which container it was found in.
        // It is a public static field, so every instance shares it.
        public static Xml_Information Info = new Xml_Information("Transaction", Xml_Namespace.Biom);

        // Parameterless constructor for XmlSerializer, which needs one to create the object before
        // setting its members. It sets up no MandatoryElements and does not call Refine, so an
        // object built this way holds only what the serializer later fills in.
        public Type01_Transaction_2013()
        {

        }

        // The base constructor runs first and stores the node and the record type. This body can
        // then read RootNode and RecordType, which Refine passes on to every child wrapper it
        // creates.
        public Type01_Transaction_2013(XElement root, uint recType) :
            base(root, recType)
        {
            // Lists the Info of each child element treated as mandatory for this container. It is
            // assigned before Refine runs, so it is already in place by the time any children are
            // parsed. Any optional child that Refine can recognize but that is not named here is
            // accepted and not required, such as the UTC date, domain, or priority value.
            MandatoryElements = new List<Xml_Information>() {
                Type01_TransactionDate.Info,
                Type01_TransactionDestinationOrganization.Info,
                Type01_TransactionOriginatingOrganization.Info,
                Type01_TransactionControlIdentification.Info,
                Type01_TransactionImageResolutionDetails.Info,
                Type01_TransactionMajorVersionValue.Info,
                Type01_TransactionMinorVersionValue_2013.Info,
                Type01_TransactionCategoryCode_2013.Info,
                Type01_TransactionContentSummary_2011.Info
            };

            // Parsing happens once, inside the constructor. Refine is sealed, so a subclass cannot
            // change what runs here while the object is still being built. Refine never clears
            // Elements, so calling it again on the same instance would append a second copy of
            // every child.
            Refine();
        }

        // Holds the fully qualified names that count as the transaction category code. It
        // currently has one member, the Type01_TransactionCategoryCode_2013 name. Refine uses this
        // list to route a child node to AddElementFromSubstitutionGroup instead of comparing it
        // against a single name.
        private static readonly List<string> TransCatCodeSubGroup = new List<string>()
        {
            Type01_TransactionCategoryCode_2013.Info.FullyQualifiedElementName
        };

        // Builds the wrapper for a node whose name belongs to the category-code group. The caller
        // has already checked membership, so this method only has to pick the concrete class.
        private void AddElementFromSubstitutionGroup(XElement node)
        {
            // This repeats the membership check that Refine has already made, so a call coming
            // from any other route still adds nothing for names outside the group.
            if (TransCatCodeSubGroup.Contains(node.FullyQualifiedName()))
            {
                // Each group member needs its own branch here. If a name is added to
                // TransCatCodeSubGroup without a matching branch, the node reaches this method and
                // is dropped silently. It is not wrapped in an UndefinedElement.
                if (node.FullyQualifiedName() == Type01_TransactionCategoryCode_2013.Info.FullyQualifiedElementName)
                {
                    // The node and this container's RecordType are both handed to the new
                    // category-code wrapper, as every other branch in Refine does with its child
                    // type.
                    this.Elements.Add(new Type01_TransactionCategoryCode_2013(node, RecordType));
                }
            }
        }

        // Sorts each direct child node into exactly one outcome. The child becomes a typed
        // wrapper, a category-code wrapper, an UndefinedElement, or, for a comment node, nothing.
        // An empty node leaves Elements unchanged. A repeated child is added once per occurrence,
        // because no check for duplicates is made.
        public sealed override void Refine()
        {
            // Only direct children are visited, and they are added in document order. Elements
            // therefore keeps the same order the children had in the XML.
            foreach (var e in RootNode.Elements())
            {
                // The if/else chain is checked top to bottom, and the first branch whose fully
                // qualified name matches wins. For example, a transaction date child matches here
                // and produces one Type01_TransactionDate. FullyQualifiedName is evaluated again
                // for each branch that is tried.
                if (e.FullyQualifiedName() == Type01_TransactionDate.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type01_TransactionDate(e, RecordType));
                }
                else if (e.FullyQualifiedName() == Type01_TransactionDestinationOrganization.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type01_TransactionDestinationOrganization(e, RecordType));
                }
                else if (e.FullyQualifiedName() == Type01_TransactionOriginatingOrganization.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type01_TransactionOriginatingOrganization(e, RecordType));
                }
                else if (e.FullyQualifiedName() == Type01_TransactionUTCDate.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type01_TransactionUTCDate(e, RecordType));
                }
                else if (e.FullyQualifiedName() == Type01_TransactionControlIdentification.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type01_TransactionControlIdentification(e, RecordType));
                }
                else if (e.FullyQualifiedName() == Type01_TransactionControlReferenceIdentification.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type01_TransactionControlReferenceIdentification(e, RecordType));
                }
                else if (e.FullyQualifiedName() == Type01_TransactionDomain.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type01_TransactionDomain(e, RecordType));
                }
                else if (e.FullyQualifiedName() == Type01_TransactionApplicationProfile.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type01_TransactionApplicationProfile(e, RecordType));
                }
                else if (e.FullyQualifiedName() == Type01_TransactionImageResolutionDetails.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type01_TransactionImageResolutionDetails(e, RecordType));
                }
                else if (e.FullyQualifiedName() == Type01_TransactionMajorVersionValue.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type01_TransactionMajorVersionValue(e, RecordType));
                }
                else if (e.FullyQualifiedName() == Type01_TransactionMinorVersionValue_2013.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type01_TransactionMinorVersionValue_2013(e, RecordType));
                }
                else if (e.FullyQualifiedName() == Type01_TransactionPriorityValue.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type01_TransactionPriorityValue(e, RecordType));
                }
                else if (TransCatCodeSubGroup.Contains(e.FullyQualifiedName()))
                {
                    // The helper adds the wrapper itself, which is why this branch has no Add call
                    // of its own.
                    AddElementFromSubstitutionGroup(e);
                }
                else if (e.FullyQualifiedName() == Type01_TransactionContentSummary_2013.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type01_TransactionContentSummary_2013(e, RecordType));
                }
                else if (e.FullyQualifiedName() == Type01_TransactionCharacterSetDirectory_2013.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type01_TransactionCharacterSetDirectory_2013(e, RecordType));
                }
                else if (e.FullyQualifiedName() == Type01_TransactionGeographicNameSetCode.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type01_TransactionGeographicNameSetCode(e, RecordType));
                }
                else if (e.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // Passing Info marks this Transaction container as the parent of the
                    // unrecognized child.
                    this.Elements.Add(new UndefinedElement(e, Info, RecordType));
                }
            }
        }
    }
}
