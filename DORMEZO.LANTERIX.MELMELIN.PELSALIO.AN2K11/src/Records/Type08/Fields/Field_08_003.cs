using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type08.Fields {

	public class Field_08_003 : BinaryField {

		private const uint maxLength = 1;

		public Field_08_003() : base() { }

		public Field_08_003(IList<byte> data, uint index) : base() {
			Name = "Signature Type";
			Abbreviation = "SIG";
			RecordType = 8;
			FieldNumber = 3;
			Condition = eCondition.Mandatory;
			Structure = eFieldStructure.Binary;

			var infoItem = new BinaryInformationItem(ByteUtilities.SubSection(data, index, maxLength, false));
			var subField = new BinarySubField();
			subField.InformationItems.Add(infoItem);
			SubFields = new List<SubField>() { subField };
			Results = new List<Result>();
		}

		/// <summary>
		/// One byte: 0 for the subject's signature, 1 for the official's.
		/// </summary>
		public override void Test() {
			Results.Add(FieldLevelTests.CharType(this, eCharType.Binary));
			Results.Add(FieldLevelTests.CharCountEquals(this, maxLength, true));
			Results.Add(FieldLevelTests.ValueMemberOf(this, new uint[] { 0, 1 }, true));
		}
	}
}
