using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.Fields.Header
{
	//RECORD-LEVEL FORMAT IDENTIFIER

	public class FormatIdentifier : Field
	{
		/// <summary>
		/// Four bytes that must match the expected identifier exactly.
		/// </summary>
		public FormatIdentifier()
		{
			FieldName = "Format Identifier";
			MinLength = 4;
			MaxLength = 4;
			SpecialType = eSpecial.None;
		}

		public FormatIdentifier(byte[] data, ulong index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override void Test()
		{
			base.Test();
			if (OverrideData != null)
				return;
			Results.Add(Value());
			// A separate check catches the same bytes stored in reverse order, so a byte-swapped
			// writer gets its own result.
			Results.Add(LittleEndian());
		}

		private Result Value()
		{
			var assertion = string.Format("{0}: Value is Expected", ISO_IEC_19794_2.GetFormattedAssertion(1));
			var compare = new byte[] {0x46, 0x4D, 0x52, 0x0}; //[F][M][R][0]
			return AssertTest.Equal(eLevel.L1, assertion, Data, compare);
		}

		private Result LittleEndian()
		{
			var compare = new byte[] { 0x0, 0x52, 0x4D, 0x46 }; //[0][R][M][F]
			// This passes unless the data equals the reversed identifier.
			return AssertTest.NotEqual(eLevel.L1, "Value is not Little Endian", Data, compare);
		}

		/// <summary>
		/// This overwrites whatever was parsed with the expected identifier bytes.
		/// </summary>
		public override void AutoFix()
		{
			Data = new byte[] { 0x46, 0x4D, 0x52, 0x0 }; //[F][M][R][0]
		}

		public override void GetTemplate()
		{
			// A new template starts with the same valid identifier that AutoFix writes.
			AutoFix();
		}
	}
}
