/*
 * Reads a two-byte horizontal line length from a given byte offset, wrapped as one binary item in
 * one binary subfield. Its Test adds a range check after the base checks.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type08;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type08.Fields {
	public class Field_08_006 : BinaryField {

		public Field_08_006() : base() { }

		public Field_08_006(IList<byte> data, uint index) : base() {
			// Field Definition
			Name = "Horizontal Line Length";
			Abbreviation = "HLL";
			RecordType = 8;
			FieldNumber = 6;
			Condition = eCondition.Mandatory;
			Structure = eFieldStructure.Binary;

			// Single Information Item
			var infoItem = new BinaryInformationItem(ByteUtilities.SubSection(data, index, 2, false));

			// Single Binary SubField (Contains a single Information Item.)
			var subField = new BinarySubField();
			subField.InformationItems.Add(infoItem);

			// Finished
			SubFields = new List<SubField>() { subField };
			Results = new List<Result>();
		}

		public override void Test() {
			base.Test();
			// The range is inclusive. For example, 9 fails and 10 passes; 65535 is the largest
			// value two unsigned bytes can hold.
			Results.Add(FieldLevelTests.ValueInclusiveRange(this, 10u, 65535u, true));
		}

	}
}
