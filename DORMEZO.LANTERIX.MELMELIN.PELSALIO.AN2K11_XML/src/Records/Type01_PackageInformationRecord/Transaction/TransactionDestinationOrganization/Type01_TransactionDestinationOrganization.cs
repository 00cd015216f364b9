/*
 * Parses a destination-organization container by walking the direct children of its XML node and
 * turning each one into a typed element in Elements. The constructor first records that an
 * organization identification child is mandatory, then runs Parse, so an instance built from a
 * node is already filled when the constructor returns. Identification and name children become
 * destination-specific classes, comment nodes are dropped, and any other child is kept as an
 * UndefinedElement tagged with this container's Info.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionDestinationOrganization.OrganizationIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionDestinationOrganization.OrganizationName;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionDestinationOrganization
{
    [XmlInclude(typeof(OrganizationIdentificationBase))]
    [XmlInclude(typeof(Type01_OrganizationIdentificationDest))]
    [XmlInclude(typeof(Type01_OrganizationNameDest))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type01_OrganizationIdentificationDest))]
    public class Type01_TransactionDestinationOrganization : ContainerElement
    {
        public static Xml_Information Info = new Xml_Information("TransactionDestinationOrganization", Xml_Namespace.Biom);

        #region Constructors
        public Type01_TransactionDestinationOrganization() { }
        public Type01_TransactionDestinationOrganization(XmlNode root, uint recType) : base(root, recType)
        {
            // Only the identification child is required; an organization name may be absent.
            MandatoryElements = new List<Xml_Information>
            {
                OrganizationIdentificationBase.Info
            };
            Parse();
        }
        #endregion

        #region Methods / Functions

        /// <summary>
        /// Sealed because the constructor calls it: an override in a subclass would run before that
        /// subclass's own constructor body.
        /// </summary>
        public sealed override void Parse()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                // Matching uses the base types' fully qualified names, but the objects built are
                // the destination-specific classes.
                if (node.Name == OrganizationIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_OrganizationIdentificationDest(node, RecordType));
                }
                else if (node.Name == OrganizationNameBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_OrganizationNameDest(node, RecordType));
                }
                else if (node.Name != An2K11_Xml.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        #endregion
    }
}
