/*
 * Wraps one XML element of a type 12 record as a value element and splits its children into typed
 * elements. A child whose qualified name matches an entry of ValidSubElements becomes an
 * IdentificationID, a comment child is dropped, and any other child is kept as an UndefinedElement
 * tagged with this element's Info. The XML constructor fills ValidSubElements before calling
 * Refine, which reads it, so the list must be set first.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.Type22CrossReferenceIdentification
{
	public class Type12_Type22CrossReferenceIdentification_2013 : ValueElement
	{
		#region Constructors
		public Type12_Type22CrossReferenceIdentification_2013()
		{
		}
		public Type12_Type22CrossReferenceIdentification_2013(XElement root) : base(root, 12)
		{
			ValidSubElements = new List<Xml_Information> {
				IdentificationID.Info
			};

			Refine();
		}
		#endregion

		#region Properties
		#region Xmldoc Properties

		/// <summary>
		/// Hides the base class's Info with this element's name and namespace; Refine also passes
		/// it as the parent info of undefined children.
		/// </summary>
		public static new readonly Xml_Information Info = new Xml_Information("Type22CrossReferenceIdentification", Xml_Namespace.Biom);
		/// <summary>
		/// Builds a new description object on every access rather than caching one.
		/// </summary>
		public override ValueDescriptions ValueDescriptions => new Info_12_991_T22C_2013();

		#endregion
		#endregion

		#region Refine
		public sealed override void Refine()
		{
			foreach (var node in RootNode.Elements())
			{
				if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.FullyQualifiedName()))
				{
					Elements.Add(new IdentificationID(node, RecordType));
				}
				else if (node.FullyQualifiedName() != SharedConstants.CommentId)
				{
					Elements.Add(new UndefinedElement(node, Info, RecordType));
				}
			}
		}

		#endregion
	}
}
