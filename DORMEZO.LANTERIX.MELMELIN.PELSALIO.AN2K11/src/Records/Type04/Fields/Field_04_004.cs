using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type04.Fields {

	public class Field_04_004 : BinaryField {

		private const uint maxLength = 1;

		public Field_04_004() : base() { }

		public Field_04_004(IList<byte> data, uint index) : base() {
			Name = "Friction Ridge Generalized Position";
			Abbreviation = "FGP";
			RecordType = 4;
			FieldNumber = 4;
			Condition = eCondition.Mandatory;
			Structure = eFieldStructure.Binary;

			var infoItem = new BinaryInformationItem(ByteUtilities.SubSection(data, index, maxLength, false));
			var subField = new BinarySubField();
			subField.InformationItems.Add(infoItem);
			SubFields = new List<SubField>() { subField };
			Results = new List<Result>();
		}

		/// <summary>
		/// One byte: a position code 0 to 15, or 255 for an unused position.
		/// </summary>
		public override void Test() {
			Results.Add(FieldLevelTests.CharType(this, eCharType.Binary));
			Results.Add(FieldLevelTests.CharCountEquals(this, maxLength, true));
			Results.Add(FieldLevelTests.ValueMemberOf(this, new uint[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 255 }, true));
		}
	}
}
