/*
 * Parses the transaction originating organization container, turning each XML child into a typed
 * element. The constructor marks the organization identification as mandatory and then calls
 * Parse, so that list is set before any child is read. Identification children become
 * Type01_OrganizationIdentification and name children become Type01_OrganizationNameOrigin.
 * Comment nodes are skipped, and every other child is kept as an UndefinedElement tagged with this
 * container's Info.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionOriginatingOrganization.OrganizationIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionOriginatingOrganization.OrganizationName;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionOriginatingOrganization
{
    /// <summary>
    /// XmlInclude lets XmlSerializer handle these subclasses wherever a base element type is
    /// declared.
    /// </summary>
    [XmlInclude(typeof(Type01_OrganizationIdentification))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type01_OrganizationNameOrigin))]
    public class Type01_TransactionOriginatingOrganization : ContainerElement
    {
        public static Xml_Information Info = new Xml_Information(
            "TransactionOriginatingOrganization",
            Xml_Namespace.Biom);

        public Type01_TransactionOriginatingOrganization()
        {
        }

        public Type01_TransactionOriginatingOrganization(XmlNode root, uint recType) : base(root, recType)
        {
            MandatoryElements = new List<Xml_Information>
            {
                OrganizationIdentificationBase.Info
            };
            Parse();
        }

        public sealed override void Parse()
        {
            foreach (XmlNode lNode in RootNode.ChildNodes)
            {
                // Matching uses the base classes' Info names, but the objects built are the Type01
                // subclasses.
                if (lNode.Name == OrganizationIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_OrganizationIdentification(lNode, RecordType));
                    continue;
                }
                if (lNode.Name == OrganizationNameBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_OrganizationNameOrigin(lNode, RecordType));
                    continue;
                }
                // Comment nodes are dropped, while an unrecognized element is still held in
                // Elements together with this container's Info.
                if (lNode.Name != An2K11_Xml.CommentId)
                {
                    Elements.Add(new UndefinedElement(lNode, Info, RecordType));
                }
            }
        }
    }
}
