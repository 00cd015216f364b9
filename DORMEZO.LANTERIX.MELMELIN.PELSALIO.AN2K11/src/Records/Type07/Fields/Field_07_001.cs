/*
 * Reads a record's four-byte length from a given byte offset and wraps those bytes as one binary
 * item inside one binary subfield. Type07.Parse builds it at offset 0 and decodes its value to
 * size the image data.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type07;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type07.Fields {
	public class Field_07_001 : BinaryField {

		#region Constructors

		public Field_07_001() : base() { }

		public Field_07_001(IList<byte> data, uint index) : base() {
			// Field Definition
			Name = "Logical Record Length";
			Abbreviation = "LEN";
			RecordType = 7;
			FieldNumber = 1;
			Condition = eCondition.Mandatory;
			Structure = eFieldStructure.Binary;

			// Single Information Item
			var infoItem = new BinaryInformationItem(ByteUtilities.SubSection(data, index, 4, false));

			// Single Binary SubField (Contains a single Information Item.)
			var subField = new BinarySubField();
			subField.InformationItems.Add(infoItem);

			// Finished
			SubFields = new List<SubField>() { subField };
			// Starts an empty result list that later tests append to.
			Results = new List<Result>();
		}

		#endregion

	}
}
