/*
 * Describes and checks a two-byte capture device vendor identifier. Nonzero values are named from
 * the shared organization mapping, and when no override is set, Test adds one check of the value
 * against the marker 0.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation
{
	public class CaptureDeviceVendorID : Field
	{
		public CaptureDeviceVendorID()
		{
			FieldName = "Capture Device Vendor Identifier";
			MinLength = 2;
			MaxLength = 2;
			SpecialType = Binary.Enumerations.eSpecial.None;
		}

		public CaptureDeviceVendorID(Byte[] data, UInt64 index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override String DataValueContext
		{
			// Zero reads as unreported. A value absent from the mapping returns null and falls
			// back to the unknown text.
			get { return NumericValue == 0 ? "Vendor is Unreported." : SELNELIOMappings.BiometricOrganizations.GetValueOrDefault(NumericValue) ?? "The Value is Unknown."; }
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
			return AssertTest.Unspecified(eLevel.L1, "Value", Data, 0u, true);
		}
	}
}
