/*
 * Reads and checks an image segment identification element: a value of one or two numeric
 * characters with field number 995 and mnemonic ASP. The XML constructor registers
 * IdentificationID as the only valid child and then parses right away. Parse turns each matching
 * child into an IdentificationID and each other non-comment child into an UndefinedElement tagged
 * with this element's Info. TestValue accepts only values from 1 through 99.
 */
#region Domain/National/Project Usings
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.AssociatedContext.ImageSegmentIdentification
{
	[XmlInclude(typeof(UndefinedElement))]
	[XmlInclude(typeof(IdentificationID))]
	public class AssociatedImageSegmentIdentificationBase : ValueElement
	{
		#region Constructors
		public AssociatedImageSegmentIdentificationBase()
		{
		}

		public AssociatedImageSegmentIdentificationBase(XmlNode root, uint recType)
			: base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
		{
			FieldNumber = 995;
			Mnemonic = "ASP";
			ValidSubElements = new List<Xml_Information>
			{
				IdentificationID.Info
			};
			// Parse runs last because it reads ValidSubElements, which must be set first. Parse is
			// sealed, so this call from the constructor cannot reach a subclass override.
			Parse();
		}
		#endregion

		public static readonly Xml_Information Info = new Xml_Information("ImageSegmentIdentification", Xml_Namespace.Biom);

		#region Overrides of Element

		public override void Test()
		{
			base.Test();
		}

		protected override Library.Classes.Result TestValue()
		{
			string tn = TestNameFormat(ValueTitle);

			// The character constraint already limits the value to one or two digits (0–99), and
			// this range also rejects 0. "5" passes, while "0" and "100" fail.
			return Library.AssertTest.InclusiveRange(Library.Enumerations.eLevel.L1, tn, GetValueString(AllowWhiteSpace), 1u, 99);
		}

		#endregion

		//from xml to element
		public sealed override void Parse()
		{
			foreach (XmlNode node in RootNode.ChildNodes)
			{
				if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
				{
					Elements.Add(new IdentificationID(node, RecordType));
					continue;
				}
				if (node.Name != An2K11_Xml.CommentId)
				{
					Elements.Add(new UndefinedElement(node, Info, RecordType));
				}
			}
		}
	}
}
