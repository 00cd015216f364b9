/*
 * Defines the two-byte capture device type field, whose single check passes the value to
 * AssertTest.Unspecified with 0 as the unspecified value.
 */
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011.Fields.Representation
{
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

	public class CaptureDeviceTypeID : Field
	{
		public CaptureDeviceTypeID()
			: base()
		{
			FieldName = "Capture Device Type Identifier";
			MinLength = 2;
			MaxLength = 2;
			SpecialType = eSpecial.NumericPositive;
		}

		public CaptureDeviceTypeID(byte[] data, ulong index)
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
			// No range test follows, unlike the coordinate fields, so the returned result comes
			// from the unspecified-value check alone.
			return AssertTest.Unspecified(eLevel.INFO, "Value", Data, 0u, true);
		}
	}
}
