/*
 * Turns a LociInformation element into child elements. The XML constructor stores the node and
 * prefix and then calls Parse. Refine makes each child whose name matches LocusInformation's Info
 * into a LocusInformation and any other child into an UndefinedElement. LocusInformation is the
 * only mandatory entry, and Test adds nothing beyond the base checks.
 */
#region Using Directives

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType
	.Elems.LocusInfoType;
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
	public sealed class LociInformation : ContainerElement
	{
		#region Constructors

		public LociInformation()
		{
			Results = new List<Result>();

			// Set first, as the XML constructor chains here before it parses.
			MandatoryElements = new List<Xml_Information>
			{
				LocusInformation.Info
			};
		}

		public LociInformation(XElement root, string typeSpecificPrefix) : this()
		{
			RootNode = root;
			_typeSpecificPrefix = typeSpecificPrefix;
			// Must come after RootNode and _typeSpecificPrefix are set; parsing happens once,
			// during construction.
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
			// Each child adds exactly one entry to Elements in document order; the prefix is
			// passed on to each LocusInformation so its own children can be matched the same way.
			if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, LocusInformation.Info.Name))
			{
				Elements.Add(new LocusInformation(child, _typeSpecificPrefix));
			}
			else
			{
				Elements.Add(new UndefinedElement(child));
			}
		}

		/// <summary>
		/// Only delegates; the checks run over the parsed children come from the base.
		/// </summary>
		public override void Test()
		{
			base.Test();
		}

		#endregion Other Methods

		#region Public Eventhandler

		#endregion Public Eventhandler

		#region Private Eventhandler

		#endregion Private Eventhandler

		#region Fields

		public static Xml_Information Info = new Xml_Information("LociInformation", Xml_Namespace.DNADataRecord);
		private readonly string _typeSpecificPrefix;

		#endregion Fields
	}
}
