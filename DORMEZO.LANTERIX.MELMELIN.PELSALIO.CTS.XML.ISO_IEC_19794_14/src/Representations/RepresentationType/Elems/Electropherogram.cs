/*
 * Turns an Electropherogram element into typed children. The XML constructor stores the node and
 * prefix and then calls Parse, which passes each direct child to Refine. Refine maps ImageId,
 * StorageFormat and BinaryObject children to their own element types and any other child to an
 * UndefinedElement. StorageFormat and BinaryObject are listed in MandatoryElements, while ImageId
 * is parsed but not listed.
 */
#region Using Directives

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.EpgType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

using System.Collections.Generic;
using System.Xml.Linq;

#endregion Using Directives

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems
	.DnaDataBlockType.Elems
{
	public sealed class Electropherogram : ContainerElement
	{
		#region Constructors

		public Electropherogram()
		{
			Results = new List<Result>();

			// Only these two Info entries are listed; ImageId is recognized in Refine but is not
			// among them.
			MandatoryElements = new List<Xml_Information>
			{
				EpgType.Elems.StorageFormat.Info, Common.BinaryObject.Info
			};
		}

		public Electropherogram(XElement root, string typeSpecificPrefix) : this()
		{
			RootNode = root;
			_typeSpecificPrefix = typeSpecificPrefix;
			// Runs after RootNode and _typeSpecificPrefix are set, since Refine reads both.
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
			// The branches are tried in order and the first name that matches wins;
			// FullyQualifiedName is computed again for each comparison.
			if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, EpgType.Elems.ImageId.Info.Name))
			{
				Elements.Add(new EpgType.Elems.ImageId(child, _typeSpecificPrefix));
			}
			else if (child.FullyQualifiedName() ==
			         CombinePrefixAndName(_typeSpecificPrefix, EpgType.Elems.StorageFormat.Info.Name))
			{
				Elements.Add(new EpgType.Elems.StorageFormat(child, _typeSpecificPrefix));
			}
			else if (child.FullyQualifiedName() ==
			         CombinePrefixAndName(_typeSpecificPrefix, Common.BinaryObject.Info.Name))
			{
				// BinaryObject comes from the Common namespace, not the EpgType group, but it is
				// matched and built with the same prefix.
				Elements.Add(new Common.BinaryObject(child, _typeSpecificPrefix));
			}
			else
			{
				// Any other child is kept as an UndefinedElement, so Elements holds exactly one
				// entry per direct child element.
				Elements.Add(new UndefinedElement(child));
			}
		}

		#endregion Other Methods

		#region Public Eventhandler

		#endregion Public Eventhandler

		#region Private Eventhandler

		#endregion Private Eventhandler

		#region Fields

		public static Xml_Information Info = new Xml_Information("Electropherogram", Xml_Namespace.DNADataRecord);
		private readonly string _typeSpecificPrefix;

		#endregion Fields
	}
}
