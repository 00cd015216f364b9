/*
 * Describes and checks a one-byte image type. The codes 1, 2, 3 and 7 get labels, and unless an
 * override is set, Test adds one check that the value equals 2.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation
{
	public class ImageType : Field
	{
		public ImageType()
		{
			FieldName = "Image Type";
			MinLength = 1;
			MaxLength = 1;
			SpecialType = Binary.Enumerations.eSpecial.None;
		}

		public ImageType(Byte[] data, UInt64 index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override String DataValueContext
		{
			get
			{
				// Codes other than the four listed give an empty description.
				return NumericValue switch
				{
					1 => "IMAGE_TYPE_UNCROPPED.",
					2 => "IMAGE_TYPE_VGA.",
					3 => "IMAGE_TYPE_CROPPED.",
					7 => "IMAGE_TYPE_CROPPED_AND_MASKED.",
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
			String assertion = $"{ISO_IEC_19794_6_PIV_Off.GetPIVFormattedAssertion(16)}: Value";
			// Of the four labelled types, only 2 is accepted. An uncropped (1), cropped (3) or
			// cropped-and-masked (7) image does not match.
			return AssertTest.Equal(eLevel.L1, assertion, Data, 2u, false);
		}
	}
}
