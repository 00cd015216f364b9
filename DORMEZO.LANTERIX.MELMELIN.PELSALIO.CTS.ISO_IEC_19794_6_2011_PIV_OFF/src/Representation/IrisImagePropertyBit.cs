/*
 * Splits a single property byte into four two-bit subfields, then describes and checks each one.
 * The private properties shift and mask NumericValue: bits 0–1 give horizontal orientation, bits
 * 2–3 vertical orientation, bits 4–5 the reserved pair and bits 6–7 compression history.
 * DataValueContext turns each subfield into a label and joins the labels with blank lines. Test
 * adds four results, one per subfield, in the order horizontal, vertical, reserved, compression.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation
{
	public class IrisImagePropertyBit : Field
	{
		public IrisImagePropertyBit()
		{
			FieldName = "Iris Image Property Bit";
			MinLength = 1;
			MaxLength = 1;
			SpecialType = Binary.Enumerations.eSpecial.None;
		}

		public IrisImagePropertyBit(Byte[] data, UInt64 index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override String DataValueContext
		{
			get
			{
				String horiz = NumericHorizontalOrientation switch
				{
					1 => "HORZ_ORIENTATION_BASE.",
					2 => "HORZ_ORIENTATION_FLIPPED.",
					_ => "ORIENTATION_UNDEF."
				};

				String vert = NumericVerticalOrientation switch
				{
					1 => "VERT_ORIENTATION_BASE.",
					2 => "VERT_ORIENTATION_FLIPPED.",
					_ => "ORIENTATION_UNDEF."
				};

				// The description reads the reserved pair as the scan type, calling 1 progressive
				// and every other value undefined.
				String scan = NumericReserved == 1 ? "Scanning Type is Progressive." : "Scanning Type is Undefined.";

				String history = NumericCompressionHistory switch
				{
					1 => "PREVIOUS_COMPRESSION_LOSSLESS_OR_NONE.",
					2 => "PREVIOUS_COMPRESSION_LOSSY.",
					_ => "PREVIOUS_COMPRESSION_UNDEF."
				};

				return $"Horizontal Orientation: {horiz}{Environment.NewLine}{Environment.NewLine}Vertical Orientation: {vert}{Environment.NewLine}{Environment.NewLine}Scan Type: {scan}{Environment.NewLine}{Environment.NewLine}Compression History: {history}";
			}
		}

		private UInt32 NumericCompressionHistory
		{
			// Worked example for 0x45 (binary 01000101): compression is (0x45 >> 6) & 3 = 1,
			// reserved is (0x45 >> 4) & 3 = 0, vertical is (0x45 >> 2) & 3 = 1 and horizontal is
			// 0x45 & 3 = 1. That byte meets all four checks below.
			get { return (NumericValue >> 6) & 0x3; }
		}

		private UInt32 NumericHorizontalOrientation
		{
			get { return NumericValue & 0x3; }
		}

		private UInt32 NumericReserved
		{
			get { return (NumericValue >> 4) & 0x3; }
		}

		private UInt32 NumericVerticalOrientation
		{
			get { return (NumericValue >> 2) & 0x3; }
		}

		public override void Test()
		{
			base.Test();

			if (OverrideData != null)
				return;

			// The checks take the extracted subfield values rather than Data, so each assertion
			// sees a number from 0 to 3.
			Results.Add(TestHoriz(NumericHorizontalOrientation));
			Results.Add(TestVert(NumericVerticalOrientation));
			Results.Add(TestReserved(NumericReserved));
			Results.Add(TestCompression(NumericCompressionHistory));
		}

		private static Result TestCompression(UInt32 value)
		{
			String assertion = $"{ISO_IEC_19794_6_PIV_Off.GetPIVFormattedAssertion(18)}: Compression History";
			// Compression history must be exactly 1.
			return AssertTest.Equal(eLevel.L1, assertion, value, 1u, true);
		}

		private static Result TestHoriz(UInt32 value)
		{
			String assertion = $"{ISO_IEC_19794_6_PIV_Off.GetPIVFormattedAssertion(18)}: Horizontal Orientation";
			// Both orientation checks accept 1 or 2, so 0 and 3 are excluded.
			UInt32[] validData = { 1, 2 };
			return AssertTest.MemberOf(eLevel.L1, assertion, value, validData, true);
		}

		private static Result TestReserved(UInt32 value)
		{
			String assertion = $"{ISO_IEC_19794_6_PIV_Off.GetPIVFormattedAssertion(18)}: Reserved";
			// The reserved bits must equal 0; 1 to 3 are reserved for future use.
			return AssertTest.Equal(eLevel.L1, assertion, value, 0, true);
		}

		private static Result TestVert(UInt32 value)
		{
			String assertion = $"{ISO_IEC_19794_6_PIV_Off.GetPIVFormattedAssertion(18)}: Vertical Orientation";
			UInt32[] validData = { 1, 2 };
			return AssertTest.MemberOf(eLevel.L1, assertion, value, validData, true);
		}
	}
}
