/*
 * Holds a numeric source identifier with mnemonic SRN that can contain IdentificationID children.
 * The constructor sets the numeric constraints (1, 3) and the list of recognised children, then
 * calls Refine to split the XML children into typed and undefined elements. TestValue range checks
 * the element's own text.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple {
	[XmlInclude(typeof (UndefinedElement))]
	[XmlInclude(typeof (IdentificationID))]
	public class SourceIdentificationBase : ValueElement {

		#region Object Model

		public SourceIdentificationBase() {
		}

		/// <summary>
		/// fldNum defaults to 997 when the caller omits it. ValidSubElements has to be set before
		/// Refine, which reads it.
		/// </summary>
		public SourceIdentificationBase(XmlNode root, uint recType, uint fldNum = 997) : base(root, recType, new CharacterConstraints(1, 3, new Numeric())) {
			FieldNumber = fldNum;
			Mnemonic = "SRN";
			ValidSubElements = new List<Xml_Information>
			{
				IdentificationID.Info
			};
			Refine();
		}

		public override void Test() {
			base.Test();
		}

		public override Result TestValue() {
			var testName = TestNameFormat("Value");
			var value = GetValueString();
			// 0xff is 255, so the bounds are 1 and 255: "0" fails the lower bound and "256" fails
			// the upper.
			return AssertTest.InclusiveRange(eLevel.ONE, testName, value, 1u, 0xff);
		}

		/// <summary>
		/// Because it is sealed, the constructor's call always reaches this version. Comment nodes
		/// are dropped, and any child not named in ValidSubElements becomes an UndefinedElement
		/// under this class's Info.
		/// </summary>
		public override sealed void Refine() {
			foreach (XmlNode node in RootNode.ChildNodes) {
				if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
					Elements.Add(new IdentificationID(node, RecordType));
				else if (node.Name != SharedConstants.CommentId)
					Elements.Add(new UndefinedElement(node, Info, RecordType));
			}
		}

		public static readonly Xml_Information Info =
			new Xml_Information("SourceIdentification", Xml_Namespace.Biom);


		#endregion
	}
}
