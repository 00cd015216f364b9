/*
 * Models the ImageReferenceIdentification element, whose value is carried in IdentificationID
 * children and described by Info_01_003_IDC_2011. The parsing constructor registers
 * IdentificationID as the only accepted child and then calls Refine. Refine wraps each direct
 * child of RootNode as an IdentificationID. Other children become UndefinedElement objects tagged
 * with this element's Info, unless their name equals SharedConstants.CommentId.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionContentSummary.ContentRecordSummary.ImageReferenceIdentification
{
	[XmlInclude(typeof(IdentificationID))]
	public class Type01_ImageReferenceIdentification : ValueElement
	{
		public Type01_ImageReferenceIdentification() : base() { }
		public Type01_ImageReferenceIdentification(XElement root, uint recType) : base(root, recType)
		{
			// Unlike the character set version identification, this constructor sets no
			// cardinality, so the base values apply.
			ValidSubElements = new List<Xml_Information>
			{
				IdentificationID.Info
			};

			// Refine matches children against ValidSubElements, so this call must follow the list
			// assignment.
			Refine();
		}

		public static new readonly Xml_Information Info = new Xml_Information("ImageReferenceIdentification", Xml_Namespace.Biom);
		public override ValueDescriptions ValueDescriptions
		{
			get
			{
				return new Info_01_003_IDC_2011();
			}
		}
		public sealed override void Refine()
		{
			foreach (XElement node in RootNode.Elements())
			{
				if (ValidSubElements.ToList().Any(vn => vn.FullyQualifiedElementName == node.FullyQualifiedName()))
				{
					// Every matched node becomes an IdentificationID, whichever list entry it
					// matched.
					Elements.Add(new IdentificationID(node, RecordType));
				}
				else if (node.FullyQualifiedName() != SharedConstants.CommentId)
				{
					Elements.Add(new UndefinedElement(node, Info, RecordType));
				}
			}
		}
	}
}
