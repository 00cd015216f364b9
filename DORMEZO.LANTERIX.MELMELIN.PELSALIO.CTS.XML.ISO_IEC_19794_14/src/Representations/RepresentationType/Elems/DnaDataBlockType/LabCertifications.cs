/*
 * Turns a LabCertifications element into child elements. The XML constructor stores the node and
 * prefix and then calls Parse. Parse passes each direct child to Refine. Refine makes a
 * LabCertificationType for a child whose name matches that type's Info and an UndefinedElement for
 * any other child. LabCertificationType's Info is the sole MandatoryElements entry.
 */
#region Using Directives

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType
	.Elems.LabCertification;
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
	public sealed class LabCertifications : ContainerElement
	{
		#region Constructors

		public LabCertifications()
		{
			Results = new List<Result>();

			// Filled before Parse, because the XML constructor runs this constructor first.
			MandatoryElements = new List<Xml_Information>
			{
				LabCertificationType.Info
			};
		}

		public LabCertifications(XElement root, string typeSpecificPrefix) : this()
		{
			RootNode = root;
			_typeSpecificPrefix = typeSpecificPrefix;
			// Both RootNode and the prefix must be assigned before this call, since Parse and
			// Refine read them.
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
			// The match is on the prefix combined with LabCertificationType's Info name, compared
			// against the child's fully qualified name.
			if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, LabCertificationType.Info.Name))
			{
				Elements.Add(new LabCertificationType(child, _typeSpecificPrefix));
			}
			else
			{
				// Non-matching children stay in Elements as UndefinedElement, so the count of
				// Elements equals the count of direct child elements.
				Elements.Add(new UndefinedElement(child));
			}
		}

		#endregion Other Methods

		#region Public Eventhandler

		#endregion Public Eventhandler

		#region Private Eventhandler

		#endregion Private Eventhandler

		#region Fields

		public static Xml_Information Info = new Xml_Information("LabCertifications", Xml_Namespace.DNADataRecord);
		private readonly string _typeSpecificPrefix;

		#endregion Fields
	}
}
