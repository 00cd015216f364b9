/*
 * Describes and checks a two-byte capture device type identifier. The description names the value
 * through the shared device identifier mapping, and unless an override is set, Test adds one check
 * of the value against the marker 0.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation
{
	public class CaptureDeviceTypeID : Field
	{
		public CaptureDeviceTypeID()
		{
			FieldName = "Capture Device Type Identifier";
			MinLength = 2;
			MaxLength = 2;
			SpecialType = Binary.Enumerations.eSpecial.None;
		}

		public CaptureDeviceTypeID(Byte[] data, UInt64 index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override String DataValueContext
		{
			// Zero is answered before the lookup. A nonzero value missing from the mapping gives
			// null from GetValueOrDefault and falls back to the unknown text.
			get { return NumericValue == 0 ? "Capture Device Type is Unreported." : SELNELIOMappings.BiometricCaptureDeviceIdentifiers.GetValueOrDefault(NumericValue) ?? "The Value is Unknown."; }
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
