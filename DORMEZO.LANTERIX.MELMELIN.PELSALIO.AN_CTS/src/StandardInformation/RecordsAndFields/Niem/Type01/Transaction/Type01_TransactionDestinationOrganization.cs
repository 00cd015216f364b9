/*
 * Parses the transaction destination organization container. It dispatches each child by its fully
 * qualified name to the destination identification element, the destination name element or an
 * undefined element. The parameterized constructor declares the organization identification as
 * mandatory and then calls Refine, and each child is built through its own constructor during that
 * call. Elements keeps the children in document order.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionDestinationOrganization.OrganizationName;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionDestinationOrganization.OrganizationIdentification;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction
{
    namespace TransactionDestinationOrganization
    {
        /// <summary>
        /// Registers the organization element types with XmlSerializer so they can be serialized
        /// through base-typed references.
        /// </summary>
        [XmlInclude(typeof (OrganizationIdentificationBase))]
        [XmlInclude(typeof (Type01_OrganizationIdentificationDest))]
        [XmlInclude(typeof (Type01_OrganizationIdentificationDest))]
        [XmlInclude(typeof (UndefinedElement))]
        [XmlInclude(typeof (Type01_OrganizationNameDest))]
        public class Type01_TransactionDestinationOrganization : ContainerElement
        {
            #region Initialization

            /// <summary>
            /// For serialization; it sets no mandatory list and adds no children.
            /// </summary>
            public Type01_TransactionDestinationOrganization()
            {
            }

            public Type01_TransactionDestinationOrganization(XElement root, uint recType)
                : base(root, recType)
            {
                // Only the identification is mandatory; the name element is accepted but not
                // listed. It uses OrganizationIdentificationBase.Info, the same name Refine
                // matches for the destination identification child.
                MandatoryElements = new List<Xml_Information> {OrganizationIdentificationBase.Info};
                Refine();
            }

            #endregion
            public static Xml_Information Info =
                new Xml_Information("TransactionDestinationOrganization", Xml_Namespace.Biom);

            public sealed override void Refine()
            {
                // A child matching the identification name becomes
                // Type01_OrganizationIdentificationDest, and one matching the name element becomes
                // Type01_OrganizationNameDest. Comment elements are skipped, and any other child
                // becomes an UndefinedElement under this Info. Repeated children each get their
                // own entry, so two name children yield two objects; no count is enforced here.
                foreach (var node in RootNode.Elements())
                    if (node.FullyQualifiedName() == OrganizationIdentificationBase.Info.FullyQualifiedElementName)
                        Elements.Add(new Type01_OrganizationIdentificationDest(node, RecordType));
                    else if (node.FullyQualifiedName() == OrganizationNameBase.Info.FullyQualifiedElementName)
                        Elements.Add(new Type01_OrganizationNameDest(node, RecordType));
                    else if (node.FullyQualifiedName() != SharedConstants.CommentId)
                        Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
    }
}
