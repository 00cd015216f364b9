/*
 * Describes and checks a two-byte image width. The value is phrased as a pixel count, and when no
 * override is set, Test adds one check that the width equals 640.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation
{
	public class ImageWidth : Field
	{
		public ImageWidth()
		{
			FieldName = "Image Width";
			MinLength = 2;
			MaxLength = 2;
			SpecialType = Binary.Enumerations.eSpecial.ImageWidth;
		}

		public ImageWidth(Byte[] data, UInt64 index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override String DataValueContext
		{
			get
			{
				// The singular form is used only for exactly 1, so 640 reads "640 pixels wide."
				String s = NumericValue == 1 ? String.Empty : "s";
				return $"{NumericValue} pixel{s} wide.";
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
			String assertion = $"{ISO_IEC_19794_6_PIV_Off.GetPIVFormattedAssertion(19)}: Value";
			// Together with the 480 height check, this fixes the image size at 640 by 480 pixels.
			return AssertTest.Equal(eLevel.L1, assertion, Data, 640u, true);
		}
	}
}
