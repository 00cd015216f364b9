/*
 * Models the CharacterSetVersionIdentification element, which may occur zero or one time and
 * carries its value in IdentificationID children. The parsing constructor sets the cardinality and
 * the list of accepted children before calling Refine. Refine walks the direct children of
 * RootNode and wraps each one as an IdentificationID, or as an UndefinedElement. A child whose
 * name equals SharedConstants.CommentId is skipped.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;


using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionCharacterSetDirectory.CharacterSetVersionIdentification
{
	[XmlInclude(typeof(IdentificationID))]
	public class Type01_CharacterSetVersionIdentification : ValueElement
	{
		public Type01_CharacterSetVersionIdentification(XElement root, uint recType) : base(root, recType)
		{
			CardinalityMin = 0;
			CardinalityMax = 1;

			ValidSubElements = new List<Xml_Information>
			{
				IdentificationID.Info
			};

			// Refine matches children against ValidSubElements, so this call has to stay after the
			// list is assigned.
			Refine();
		}
		public Type01_CharacterSetVersionIdentification() : base() { }
		public static new readonly Xml_Information Info = new Xml_Information("CharacterSetVersionIdentification", Xml_Namespace.Biom);
		public override ValueDescriptions ValueDescriptions
		{
			get
			{
				return new Info_01_015_CSV_2011();
			}
		}
		public sealed override void Refine()
		{
			foreach (XElement node in RootNode.Elements())
			{
				// A match against any entry builds an IdentificationID, so adding another entry to
				// ValidSubElements would also turn those nodes into IdentificationID objects.
				if (ValidSubElements.ToList().Any(vn => vn.FullyQualifiedElementName == node.FullyQualifiedName()))
				{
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
