/*
 * Models a numeric element with mnemonic QAP that may also hold IdentificationID children. The
 * constructor records which children are recognised and at once sorts the XML children into typed
 * or undefined sub-elements through Refine. The element's own text must satisfy the numeric
 * character constraints (1, 5), and TestValue range checks it.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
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
	[XmlInclude(typeof (IdentificationID))]
	[XmlInclude(typeof (UndefinedElement))]
	public class QualityAlgorithmProductIdentificationBase : ValueElement {

		#region Object Model

		public QualityAlgorithmProductIdentificationBase() {
		}

		public QualityAlgorithmProductIdentificationBase(XmlNode root, uint recType, uint fldNum) : base(root, recType, new CharacterConstraints(1, 5, new Numeric())) {
			FieldNumber = fldNum;
			Mnemonic = "QAP";
			ValidSubElements = new List<Xml_Information>
			{
				IdentificationID.Info
			};
			// Refine reads ValidSubElements, so the list has to be assigned before this call.
			Refine();
		}

		public override void Test() {
			base.Test();
		}

		/// <summary>
		/// A child whose name equals a FullyQualifiedElementName in ValidSubElements becomes an
		/// IdentificationID. Comment nodes, which System.Xml names "#comment", are dropped. Every
		/// other child is kept as an UndefinedElement tagged with this class's Info, so it is
		/// reported as an error when tested.
		/// </summary>
		public override void Refine() {
			foreach (XmlNode node in RootNode.ChildNodes) {
				if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
					Elements.Add(new IdentificationID(node, RecordType));
				else if (node.Name != "#comment")
					Elements.Add(new UndefinedElement(node, Info, RecordType));
			}
		}

		public override Result TestValue() {
			var testName = TestNameFormat("Value");
			var value = GetValueString();
			// 0xffff is 65535 and the lower bound is 1, so "0" falls below the range.
			return AssertTest.InclusiveRange(eLevel.ONE, testName, value, 1u, 0xffff);
		}

		public static readonly Xml_Information Info =
			new Xml_Information("QualityAlgorithmProductIdentification", Xml_Namespace.Biom);


		#endregion
	}
}
