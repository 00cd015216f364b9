/*
 * Holds the two-byte capture device vendor identifier. A zero value is reported as unreported with
 * a NoValueToTest result, and any other value goes to a range check.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.Fields.Representation
{
	//CAPTURE DEVICE VENDOR IDENTIFIER

	public class CaptureDeviceVendorIdentifier : Field
	{
		public CaptureDeviceVendorIdentifier()
		{
			FieldName = "Capture Device Vendor Identifier";
			MinLength = 2;
			MaxLength = 2;
			SpecialType = eSpecial.OpaqueData;
		}

		public CaptureDeviceVendorIdentifier(byte[] data, ulong index)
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
			var assertion = string.Format("{0}: Value Within Range", ISO_IEC_19794_2.GetFormattedAssertion(18));
			// Zero is checked first, so it yields NoValueToTest instead of failing the lower bound
			// of 1 below.
			if (NumericValue == 0) //0x0000
				return new Result(eLevel.FieldLevel, assertion, eResult.NoValueToTest, string.Format("Value was Unreported."));
			// Because zero is handled above, every remaining nonzero two-byte value falls within 1
			// to 65535.
			return AssertTest.InclusiveRange(eLevel.FieldLevel, assertion, Data, 1u, 65535u); //1, 2^16-1 
		}
	}
}
