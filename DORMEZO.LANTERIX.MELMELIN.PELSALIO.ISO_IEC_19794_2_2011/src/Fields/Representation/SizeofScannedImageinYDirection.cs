/*
 * Holds the two-byte scanned image height and checks that it lies from 0 to 16383.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.Fields.Representation
{
	//SIZE OF SCANNED IMAGE IN Y DIRECTION

	public class SizeofScannedImageinYDirection : Field
	{
		public SizeofScannedImageinYDirection()
		{
			FieldName = "Size of Scanned Image in Y Direction";
			MinLength = 2;
			MaxLength = 2;
			SpecialType = eSpecial.OpaqueData;
		}

		public SizeofScannedImageinYDirection(byte[] data, ulong index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override void Test()
		{
			base.Test();
			// When override data is set, only the base checks run and the range check is skipped.
			if (OverrideData != null)
				return;
			Results.Add(Value());
		}

		private Result Value()
		{
			var assertion = string.Format("{0}: Value Within Range", ISO_IEC_19794_2.GetFormattedAssertion(34));
			// The upper bound leaves the top two of the sixteen bits unused, so 16383 passes and
			// 16384 fails. The lower bound of 0 cannot fail for an unsigned value.
			return AssertTest.InclusiveRange(eLevel.FieldLevel, assertion, Data, 0u, 16383u); //0, 2^14-1 = 0x0, 0x3FFF
		}
	}
}
