/*
 * Holds the two-byte length that heads an extended data area and checks that it lies from 4 to
 * 65535.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.ExtendedDataAreas
{
	//EXTENDED DATA AREA LENGTH

	public class ExtendedDataAreaLength : Field
	{
		public ExtendedDataAreaLength()
		{
			FieldName = "Extended Data Area Length";
			MinLength = 2;
			MaxLength = 2;
			SpecialType = eSpecial.IncludedInLength;
		}

		public ExtendedDataAreaLength(byte[] data, ulong index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override void Test()
		{
			base.Test();
			// When override data is set, only the base checks run and no range result is added.
			if (OverrideData != null)
				return;
			Results.Add(Value());
		}

		private Result Value()
		{
			var assertion = string.Format("{0}: Value Within Range", ISO_IEC_19794_2.GetFormattedAssertion(49));
			// The lower bound of 4 rejects lengths 0 through 3, and the upper bound is the largest
			// two-byte value, so only the lower bound can fail.
			return AssertTest.InclusiveRange(eLevel.FieldLevel, assertion, Data, 4u, 65535u);
		}
	}
}
