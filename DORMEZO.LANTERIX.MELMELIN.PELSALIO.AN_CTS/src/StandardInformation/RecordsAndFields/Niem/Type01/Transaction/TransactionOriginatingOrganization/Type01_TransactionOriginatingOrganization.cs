/*
 * Models the TransactionOriginatingOrganization container of a Type 1 record. Its constructor
 * marks organization identification as mandatory and then sorts each child node into a typed
 * element by its fully qualified name. Identification children get the caller's record type, name
 * children get their fixed one, comments are dropped and anything else is kept as an
 * UndefinedElement tagged with this container's Info.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionOriginatingOrganization.OrganizationIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionOriginatingOrganization.OrganizationName;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionOriginatingOrganization
{
	[System.Xml.Serialization.XmlInclude(typeof(Type01_OrganizationNameOrigin))]
	[System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
	[System.Xml.Serialization.XmlInclude(typeof(Type01_OrganizationIdentification))]
	public class Type01_TransactionOriginatingOrganization : ContainerElement
	{
		public Type01_TransactionOriginatingOrganization()
		{
		}

		public Type01_TransactionOriginatingOrganization(System.Xml.Linq.XElement root, uint recType)
            : base(root, recType)
		{
            // Only the identification element is listed, so the organization name is left out of
            // the mandatory set.
            MandatoryElements = new List<Xml_Information>() { OrganizationIdentificationBase.Info };

			Refine();
		}

		/// <summary>
		/// Sealed, so no derived class can override the method this constructor calls. Children are
		/// added in document order, and repeated children each add another element with no
		/// deduplication. For example, children [OrganizationIdentification, comment,
		/// OrganizationName, Foo] yield identification, name origin and UndefinedElement.
		/// </summary>
		public sealed override void Refine()
		{
			foreach (var n in RootNode.Elements())
			{
				if (n.FullyQualifiedName() == OrganizationIdentificationBase.Info.FullyQualifiedElementName)
				{
                    Elements.Add(new Type01_OrganizationIdentification(n, RecordType));
				}
				else if (n.FullyQualifiedName() == OrganizationNameBase.Info.FullyQualifiedElementName)
				{
                    Elements.Add(new Type01_OrganizationNameOrigin(n));
				}
                else if (n.FullyQualifiedName() != SharedConstants.CommentId)
				{
                    // Unknown children are kept rather than discarded; passing this container's
                    // Info records which parent they turned up under.
                    Elements.Add(new UndefinedElement(n, Info, RecordType));
				}
			}
		}

		public static Xml_Information Info = new Xml_Information("TransactionOriginatingOrganization", Xml_Namespace.Biom);
	}
}
