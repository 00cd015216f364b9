/*
 * Describes and checks a one-byte bit-depth field. The data constructor first sets the field's
 * metadata and then parses its byte. Unless an override is set, Test adds one check that the value
 * equals 8.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation
{
	public class BitDepth : Field
	{
		public BitDepth()
		{
			FieldName = "Bit Depth";
			MinLength = 1;
			MaxLength = 1;
			SpecialType = Binary.Enumerations.eSpecial.ImageBitDepth;
		}

		public BitDepth(Byte[] data, UInt64 index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override String DataValueContext
		{
			get
			{
				// The singular form is used only for exactly 1, so a value of 8 reads "8 bits per
				// pixel."
				String s = NumericValue == 1 ? String.Empty : "s";
				return $"{NumericValue} bit{s} per pixel.";
			}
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
			return AssertTest.Equal(eLevel.L1, "Value", Data, 8u, false);
		}
	}
}
