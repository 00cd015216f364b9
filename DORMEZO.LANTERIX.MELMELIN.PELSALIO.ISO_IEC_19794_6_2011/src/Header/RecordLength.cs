/*
 * Defines the four-byte numeric record length field of the header and reports any value below 69.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011.Fields.Header
{
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

	public class RecordLength : Field
	{
		public RecordLength()
			: base()
		{
			FieldName = "Record Length";
			MinLength = 4;
			MaxLength = 4;
			SpecialType = eSpecial.Numeric;
		}

		public RecordLength(byte[] data, ulong index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override void Test()
		{
			base.Test();
			// When OverrideData is set the method returns after the inherited checks, so the
			// minimum-value check below only ever sees parsed Data.
			if (OverrideData != null)
				return;

			Results.Add(Value());
		}

		private Result Value()
		{
			return AssertTest.GreaterThanEqual(eLevel.INFO, "Value", Data, 69u, true);
		}
	}
}
