/*
 * Models a numeric element with mnemonic VPO. It is built like its horizontal counterpart: the
 * numeric character constraints (1, 5) go to ValueElement, TestValue adds a range check, and the
 * static Info gives the element name in the Biom namespace.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple {
	public class PositionVerticalCoordinateValueBase : ValueElement {

		#region Object Model

		public PositionVerticalCoordinateValueBase() {
		}

		/// <summary>
		/// FieldNumber and Mnemonic are filled only here; an instance made with the empty
		/// constructor has neither.
		/// </summary>
		public PositionVerticalCoordinateValueBase(XmlNode root, uint recType, uint fldNum) : base(root, recType, new CharacterConstraints(1, 5, new Numeric())) {
			FieldNumber = fldNum;
			Mnemonic = "VPO";
		}

		public override void Test() {
			base.Test();
		}

		public override Result TestValue() {
			var testName = TestNameFormat("Value");
			var value = GetValueString();
			// The upper bound 0x1869f equals 99999, and the lower bound is 0.
			return AssertTest.InclusiveRange(eLevel.ONE, testName, value, 0u, 0x1869f);
		}

		public static readonly Xml_Information Info =
			new Xml_Information("PositionVerticalCoordinateValue", Xml_Namespace.Biom);


		#endregion
	}
}
