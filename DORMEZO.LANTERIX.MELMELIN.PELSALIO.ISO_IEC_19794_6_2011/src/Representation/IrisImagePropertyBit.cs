/*
 * Defines a one-byte field that packs four two-bit subfields and tests each one separately: bits
 * 0-1 are horizontal orientation, bits 2-3 vertical orientation, bits 4-5 reserved, and bits 6-7
 * compression history.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011.Fields.Representation
{
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

	public class IrisImagePropertyBit : Field
	{
		public IrisImagePropertyBit()
			: base()
		{
			FieldName = "Iris Image Property Bit";
			MinLength = 1;
			MaxLength = 1;
			SpecialType = eSpecial.NumericPositive;
		}

		public IrisImagePropertyBit(byte[] data, ulong index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override void Test()
		{
			base.Test();
			if (OverrideData != null)
				return;

			// All four subfield tests read NumericValue from the base class and each appends its
			// own result, so one byte yields four entries in Results.
			Results.Add( TestHoriz( NumericValue ) );
			Results.Add( TestVert( NumericValue ) );
			Results.Add( TestReserved( NumericValue ) );
			Results.Add( TestCompression( NumericValue ) );
		}

		private static Result TestHoriz(uint value)
		{
			// Masking with 0x3 keeps bits 0-1; for a byte of 0x45 the horizontal value is 1.
			uint h = value & (0x3);
			uint[] valid = { 0x1, 0x2 };
			Result r = AssertTest.Unspecified( eLevel.INFO, "Horizontal Orientation", h, 0u, true );
			if( r.Results != eResult.HALT )// data was unspecified, dont fail.
				return r;
			return AssertTest.MemberOf( eLevel.INFO, "Horizontal Orientation", h, valid, true );
		}

		private static Result TestVert(uint value)
		{
			// Masking with 0xC and shifting right by 2 moves bits 2-3 down to the range 0..3; for
			// 0x45, 0x04 >> 2 gives 1.
			uint v = value & (0xC);
			v >>= 2;
			uint[] valid = { 0x1, 0x2 };
			Result r = AssertTest.Unspecified( eLevel.INFO, "Vertical Orientation", v, 0u, true );
			if( r.Results != eResult.HALT )// data was unspecified, dont fail.
				return r;
			return AssertTest.MemberOf( eLevel.INFO, "Vertical Orientation", v, valid, true );
		}

		private static Result TestReserved(uint value)
		{
			// Bits 4-5 must be zero, with no unspecified case; 0x45 & 0x30 is 0, so that byte
			// satisfies the check.
			uint r = value & 0x30;
			r >>= 4;
			return AssertTest.Equal( eLevel.INFO, "Reserved", r, 0, true );
		}

		private static Result TestCompression(uint value)
		{
			uint c = value & (0xC0);
			c >>= 6;
			uint[] valid = { 0x1, 0x2 };
			Result r = AssertTest.Unspecified( eLevel.INFO, "Compression History", c, 0u, true );
			if( r.Results != eResult.HALT )// data was unspecified, dont fail.
				return r;
			return AssertTest.MemberOf( eLevel.INFO, "Compression History", c, valid, true );
		}

	}
}
