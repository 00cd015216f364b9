/*
 * Builds a one-byte binary field taken from a given offset in a record's bytes, wrapped as a
 * single item inside a single binary subfield. Test checks that it is binary, exactly one
 * character long, and valued 0 to 99.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type04.Fields {

	public class Field_04_002 : BinaryField {

		#region Fields

		/// <summary>
		/// Used both as the slice length in the constructor and as the expected count in Test, so a
		/// change here moves both together.
		/// </summary>
		private const uint maxLength = 1;

		#endregion

		#region Constructors

		public Field_04_002() : base() { }

		public Field_04_002(IList<byte> data, uint index) : base() {
			// Field Definition
			Name = "Information Designation Character";
			Abbreviation = "IDC";
			RecordType = 4;
			FieldNumber = 2;
			Condition = eCondition.Mandatory;
			Structure = eFieldStructure.Binary;

			// Single Information Item
			var infoItem = new BinaryInformationItem(ByteUtilities.SubSection(data, index, maxLength, false));

			// Single Binary SubField (Contains a single Information Item.)
			var subField = new BinarySubField();
			subField.InformationItems.Add(infoItem);

			// Finished
			SubFields = new List<SubField>() { subField };
			// Starts an empty result list for Test to append to.
			Results = new List<Result>();
		}

		#endregion

		public override void Test() {
			Results.Add(FieldLevelTests.CharType(this, eCharType.Binary));
			Results.Add(FieldLevelTests.CharCountEquals(this, maxLength, true));
			// Both bounds are inclusive: 99 passes and 100 fails.
			Results.Add(FieldLevelTests.ValueInclusiveRange(this, 0u, 99u, true));
		}

	}
}
