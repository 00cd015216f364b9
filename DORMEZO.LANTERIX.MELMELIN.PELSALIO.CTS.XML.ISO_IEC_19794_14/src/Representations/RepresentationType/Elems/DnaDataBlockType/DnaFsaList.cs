/*
 * Turns a DnaFsaList element into a list of child elements. The XML constructor stores the node
 * and prefix and then calls Parse. Parse hands each direct child element to Refine. Refine makes a
 * DnaFsa child into a typed DnaFsa and any other child into an UndefinedElement. DnaFsa's Info is
 * the only entry in MandatoryElements.
 */
#region Using Directives

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.DnaFsaType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

using System.Collections.Generic;
using System.Xml.Linq;

#endregion Using Directives

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType
	.Elems
{
	public sealed class DnaFsaList : ContainerElement
	{
		#region Constructors

		public DnaFsaList()
		{
			Results = new List<Result>();

			// Set in the parameterless constructor, so it is already in place when the XML
			// constructor chains here and then parses.
			MandatoryElements = new List<Xml_Information>
			{
				DnaFsaType.DnaFsa.Info
			};
		}

		public DnaFsaList(XElement root, string typeSpecificPrefix) : this()
		{
			RootNode = root;
			_typeSpecificPrefix = typeSpecificPrefix;
			// Parse reads RootNode and Refine reads _typeSpecificPrefix, so this call must stay
			// after both assignments.
			Parse();
		}

		#endregion Constructors

		#region Other Methods

		protected override void Parse()
		{
			// Elements() yields only direct child elements, not text or deeper descendants; an
			// element with no children adds nothing.
			foreach (var c in RootNode.Elements())
			{
				Refine(c);
			}
		}

		public void Refine(XElement child)
		{
			// A child matches only when its fully qualified name equals the prefix combined with
			// DnaFsa's Info name, and the same prefix is passed down to the new child.
			if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, DnaFsaType.DnaFsa.Info.Name))
			{
				Elements.Add(new DnaFsaType.DnaFsa(child, _typeSpecificPrefix));
			}
			else
			{
				// A child that does not match is kept, not dropped, so Elements gets one entry per
				// child, in document order.
				Elements.Add(new UndefinedElement(child));
			}
		}

		#endregion Other Methods

		#region Public Eventhandler

		#endregion Public Eventhandler

		#region Private Eventhandler

		#endregion Private Eventhandler

		#region Fields

		public static Xml_Information Info = new Xml_Information("DnaFsaList", Xml_Namespace.DNADataRecord);
		private readonly string _typeSpecificPrefix;

		#endregion Fields
	}
}
