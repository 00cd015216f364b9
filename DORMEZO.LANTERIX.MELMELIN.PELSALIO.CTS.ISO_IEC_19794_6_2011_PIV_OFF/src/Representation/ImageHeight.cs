/*
 * Describes and checks a two-byte image height. The value is phrased as a pixel count, and unless
 * an override is set, Test adds one check that the height equals 480.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation
{
	public class ImageHeight : Field
	{
		public ImageHeight()
		{
			FieldName = "Image Height";
			MinLength = 2;
			MaxLength = 2;
			SpecialType = Binary.Enumerations.eSpecial.ImageHeight;
		}

		public ImageHeight(Byte[] data, UInt64 index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override String DataValueContext
		{
			get
			{
				// The singular form is used only for exactly 1, so 480 reads "480 pixels high."
				String s = NumericValue == 1 ? String.Empty : "s";
				return $"{NumericValue} pixel{s} high.";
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
			String assertion = $"{ISO_IEC_19794_6_PIV_Off.GetPIVFormattedAssertion(20)}: Value";
			// This expected value pairs with the 640 that the image width field checks.
			return AssertTest.Equal(eLevel.L1, assertion, Data, 480u, true);
		}
	}
}
