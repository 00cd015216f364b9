/*
 * Describes and checks a one-byte capture device technology field. The value 1 is labelled
 * CMOS/CCD and anything else is labelled unknown, and Value validates it in two stages.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation
{
	public class CaptureDeviceTechID : Field
	{
		public CaptureDeviceTechID()
		{
			FieldName = "Capture Device Technology Identifier";
			MinLength = 1;
			MaxLength = 1;
			SpecialType = Binary.Enumerations.eSpecial.None;
		}

		public CaptureDeviceTechID(Byte[] data, UInt64 index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override String DataValueContext
		{
			get { return NumericValue == 1 ? "CMOS/CCD." : "Unknown of Unspecified."; }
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
			Byte[] validPIV = { 1 };

			Result unspecified = AssertTest.Unspecified(eLevel.L1, "Value", Data, 0u, true);
			// Data is compared with the single accepted byte 1 only when the check against the
			// marker 0 returns Ok. Any other outcome of that first check is returned instead.
			return unspecified.Results != eResult.Ok ? unspecified : AssertTest.Equal(eLevel.L1, "Value", Data, validPIV, true);
		}
	}
}
