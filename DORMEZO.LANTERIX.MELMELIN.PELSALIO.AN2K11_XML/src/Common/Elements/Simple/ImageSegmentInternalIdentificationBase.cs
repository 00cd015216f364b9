/*
 * Defines an XML value element holding 1 to 15 printable ASCII characters, with mnemonic IPT and
 * field number 16 unless the caller passes another. Its constructor parses the child nodes into
 * sub-elements, and its value test treats the content as opaque.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
	[XmlInclude(typeof (IdentificationID))]
	[XmlInclude(typeof (UndefinedElement))]
	public class ImageSegmentInternalIdentificationBase : ValueElement
	{
		public static readonly Xml_Information Info = new Xml_Information("ImageSegmentInternalIdentification",
			Xml_Namespace.Biom);

		public ImageSegmentInternalIdentificationBase()
		{
		}

		public ImageSegmentInternalIdentificationBase(XmlNode root, uint recType, uint fldNum = 16)
			: base(root, recType,
				new CharacterConstraints(1, 15,
					new AsciiPrintable()))
		{
			FieldNumber = fldNum;
			Mnemonic = "IPT";
			ValidSubElements = new List<Xml_Information>
			{
				IdentificationID.Info
			};
			// Parse is sealed, so this call from the constructor always runs this class's version,
			// and it runs after ValidSubElements is set, which Parse reads.
			Parse();
		}

		public override void Test()
		{
			base.Test();
		}

		public sealed override void Parse()
		{
			// A child whose name matches a valid sub-element becomes an IdentificationID; comment
			// nodes are skipped, and any other child is kept as an UndefinedElement tagged with
			// this element's Info.
			foreach (XmlNode node in RootNode.ChildNodes)
			{
				if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
				{
					Elements.Add(new IdentificationID(node, RecordType));
				}
				else if (node.Name != An2K11_Xml.CommentId)
				{
					Elements.Add(new UndefinedElement(node, Info, RecordType));
				}
			}
		}

		protected override Result TestValue()
		{
			return ValueElementTests.TestOpaqueValue(this, "");
		}
	}
}
