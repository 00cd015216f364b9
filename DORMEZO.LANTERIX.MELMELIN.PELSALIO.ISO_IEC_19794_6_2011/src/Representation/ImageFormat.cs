/*
 * Defines the one-byte image format field and reports whether its value is one of three accepted
 * codes.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011.Fields.Representation
{
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

	public class ImageFormat : Field
	{
		public ImageFormat()
			: base()
		{
			FieldName = "Image Format";
			MinLength = 1;
			MaxLength = 1;
			SpecialType = eSpecial.NumericPositive;
		}

		public ImageFormat(byte[] data, ulong index)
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
		}

		private Result Value()
		{
			// Only 0x02, 0x0A and 0x0E pass. For example, 0x0A is accepted, while 0x0B or 0x00
			// falls outside the list.
			uint[] valid = { 0x02, 0x0A, 0x0E };
			return AssertTest.MemberOf(eLevel.INFO, "Value", Data, valid, true);
		}
	}
}
