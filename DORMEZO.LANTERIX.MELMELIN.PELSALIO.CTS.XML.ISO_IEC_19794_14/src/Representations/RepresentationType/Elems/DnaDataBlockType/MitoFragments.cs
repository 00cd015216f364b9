/*
 * Turns a MitoFragments element into child elements. The XML constructor stores the node and
 * prefix and then calls Parse. Parse walks the direct children and Refine makes each child whose
 * name matches MitoFragment's Info into a MitoFragment and any other child into an
 * UndefinedElement. MitoFragment's Info is the only MandatoryElements entry.
 */
#region Using Directives

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType
	.Elems.MitoFragmentType;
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
	public sealed class MitoFragments : ContainerElement
	{
		#region Constructors

		public MitoFragments()
		{
			Results = new List<Result>();

			// Ready before parsing, because the XML constructor calls this one first.
			MandatoryElements = new List<Xml_Information>
			{
				MitoFragment.Info
			};
		}

		public MitoFragments(XElement root, string typeSpecificPrefix) : this()
		{
			RootNode = root;
			_typeSpecificPrefix = typeSpecificPrefix;
			// Parse depends on RootNode and _typeSpecificPrefix, so it has to stay the last step.
			Parse();
		}

		#endregion Constructors

		#region Other Methods

		protected override void Parse()
		{
			foreach (var c in RootNode.Elements())
			{
				Refine(c);
			}
		}

		public void Refine(XElement child)
		{
			// The child's fully qualified name is compared with the prefix combined with
			// MitoFragment's Info name; the same prefix is handed to each new MitoFragment.
			if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, MitoFragment.Info.Name))
			{
				Elements.Add(new MitoFragment(child, _typeSpecificPrefix));
			}
			else
			{
				// Unmatched children are kept as UndefinedElement entries, one per child, in
				// document order.
				Elements.Add(new UndefinedElement(child));
			}
		}

		#endregion Other Methods

		#region Public Eventhandler

		#endregion Public Eventhandler

		#region Private Eventhandler

		#endregion Private Eventhandler

		#region Fields

		public static Xml_Information Info = new Xml_Information("MitoFragments", Xml_Namespace.DNADataRecord);
		private readonly string _typeSpecificPrefix;

		#endregion Fields
	}
}
