/*
 * Describes and checks a one-byte image format code. The codes 2, 10 and 14 get labels, and unless
 * an override is set, Test requires the value to be one of an accepted set.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation
{
	public class ImageFormat : Field
	{
		public ImageFormat()
		{
			FieldName = "Image Format";
			MinLength = 1;
			MaxLength = 1;
			SpecialType = Binary.Enumerations.eSpecial.None;
		}

		public ImageFormat(Byte[] data, UInt64 index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override String DataValueContext
		{
			get
			{
				// Any other code gets an empty description.
				return NumericValue switch
				{
					2 => "IMAGEFORMATE_MONO_RAW.",
					10 => "IMAGEFORMAT_MONO_JPEG2000.",
					14 => "IMAGEFORMAT_MONO_PNG.",
					_ => String.Empty
				};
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
			String assertion = $"{ISO_IEC_19794_6_PIV_Off.GetPIVFormattedAssertion(17)}: Value";
			// The accepted set is 2 and 14 only. 10 has a description above but is not a member
			// here.
			UInt32[] validData = { 2, 14 };
			return AssertTest.MemberOf(eLevel.L1, assertion, Data, validData, false);
		}
	}
}
