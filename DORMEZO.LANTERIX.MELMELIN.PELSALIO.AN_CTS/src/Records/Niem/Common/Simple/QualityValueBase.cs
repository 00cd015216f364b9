/*
 * Holds a numeric quality value with mnemonic QVU. The value must first pass the numeric character
 * constraints (1, 3), and TestValue then accepts it only if it falls within one of two separate
 * ranges.
 */
using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple {
	public class QualityValueBase : ValueElement {

		#region Object Model

		public QualityValueBase() {
		}

		/// <summary>
		/// Only this constructor fills FieldNumber, Mnemonic and the constraints.
		/// </summary>
		public QualityValueBase(XmlNode root, uint recType, uint fldNum) : base(root, recType, new CharacterConstraints(1, 3, new Numeric())) {
			FieldNumber = fldNum;
			Mnemonic = "QVU";
		}

		public override void Test() {
			base.Test();
		}

		public override Result TestValue() {
			var testName = TestNameFormat("Value");
			// There are two ranges, 0 to 100 and 254 to 255. A value of 87 lies in the first
			// range, but 150 lies in the gap between them, so 150 fails.
			var ranges = new List<ValueRange> { new ValueRange(0, 100), new ValueRange(254, 255) };
			var value = GetValueString();
			return AssertTest.MemberOfMultipleRanges(eLevel.ONE, testName, value, ranges);
		}

		public static readonly Xml_Information Info =
			new Xml_Information("QualityValue", Xml_Namespace.Biom);


		#endregion
	}
}
