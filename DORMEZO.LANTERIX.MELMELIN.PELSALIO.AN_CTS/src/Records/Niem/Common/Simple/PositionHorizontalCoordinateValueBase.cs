/*
 * Models a numeric element with mnemonic HPO. Its value must first satisfy the numeric character
 * constraints (1, 5) that are handed to ValueElement, and TestValue then range checks it. The
 * static Info supplies the XML element name in the Biom namespace.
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
	public class PositionHorizontalCoordinateValueBase : ValueElement {

		#region Object Model

		public PositionHorizontalCoordinateValueBase() {
		}

		/// <summary>
		/// Only this constructor sets FieldNumber, Mnemonic and the constraints; the parameterless
		/// one leaves them at their defaults.
		/// </summary>
		public PositionHorizontalCoordinateValueBase(XmlNode root, uint recType, uint fldNum) : base(root, recType, new CharacterConstraints(1, 5, new Numeric())) {
			FieldNumber = fldNum;
			Mnemonic = "HPO";
		}

		public override void Test() {
			base.Test();
		}

		public override Result TestValue() {
			var testName = TestNameFormat("Value");
			var value = GetValueString();
			// 0x1869f is 99999, so the bounds passed are 0 and 99999; the value string is handed
			// over unparsed.
			return AssertTest.InclusiveRange(eLevel.ONE, testName, value, 0u, 0x1869f);
		}

		public static readonly Xml_Information Info =
			new Xml_Information("PositionHorizontalCoordinateValue", Xml_Namespace.Biom);


		#endregion
	}
}
