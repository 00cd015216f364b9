/*
 * Parses and checks a binary user-defined image record. Parse cuts Data into a 4-byte length, a
 * 1-byte designation character, and then the image bytes. Parse must run before Test, because Test
 * walks Fields and looks up positions 1 and 2.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type07.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type07 {

	[XmlInclude(typeof(Field_07_001))]
	[XmlInclude(typeof(Field_07_XXX))]
	[XmlInclude(typeof(Field_07_002))]
	public class Type07 : BinaryRecord {

		#region Constructors

		public Type07() : base() {
			Description = "User-defined image";
			RecordType = 7;
		}

		public Type07(byte[] input) : this() {
			Data = input;
		}

		#endregion

		public override void Parse() {
			uint index = 0;

			// Record length (4 bytes)
			var lengthField = new Field_07_001(Data, index);
			Fields.Add(lengthField);
			// The offset advances by the same fixed widths the field constructors slice (4, then
			// 1), so the image starts at byte 5.
			index += 4;

			// Information designation character (1 byte)
			Fields.Add(new Field_07_002(Data, index));
			index++;

			// Remaining bytes hold the image data
			var recordLength = ByteUtilities.UnsignedValue(SubFieldUtilities.GetData(lengthField));
			// The 5 header bytes are subtracted from the declared length. For example, 105 gives
			// 100 image bytes. A length of 5 or less gives 0, which avoids unsigned wraparound.
			var imageLength = recordLength > 5 ? recordLength - 5 : 0;
			var dataLength = (uint)Data.Count();
			var available = dataLength > index ? dataLength - index : 0u;
			// Clips the image to the bytes actually present. For example, with 50 bytes of Data
			// and offset 5, 45 are available, so a declared 100 becomes 45.
			if (imageLength > available) imageLength = available;
			Fields.Add(new Field_07_XXX(Data, index, imageLength));
		}

		public override void Test() {
			base.Test();
			foreach (var field in Fields) {
				field.Test();
			}
			Results.Add(RecordLevelTests.BinaryRecordHeaderEqLength(this));
			Results.Add(RecordLevelTests.Field001First(GetFieldByPosition(1)));
			Results.Add(RecordLevelTests.Field002Exists(this));
			Results.Add(RecordLevelTests.Field002Second(GetFieldByPosition(2)));
			// Common fields 995 to 999 must not appear in this record.
			Results.Add(RecordLevelTests.CommonFieldNotPresent(Fields, 995, "xx.995-RecordTypes"));
			Results.Add(RecordLevelTests.CommonFieldNotPresent(Fields, 996, "xx.996-RecordTypes"));
			Results.Add(RecordLevelTests.CommonFieldNotPresent(Fields, 997, "xx.997-RecordTypes"));
			Results.Add(RecordLevelTests.CommonFieldNotPresent(Fields, 998, "xx.998-RecordTypes"));
			Results.Add(RecordLevelTests.CommonFieldNotPresent(Fields, 999, "xx.999-RecordTypes"));
		}

	}
}
