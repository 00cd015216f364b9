/*
 * Defines the two-byte range field, treating 0 as unspecified and otherwise expecting a value from
 * 1 to 65534.
 */
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011.Fields.Representation
{
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

	/// <summary>
	/// Range between subject and camera
	/// </summary>
	public class Range : Field
	{
		public Range()
			: base()
		{
			FieldName = "Range";
			MinLength = 2;
			MaxLength = 2;
			SpecialType = eSpecial.NumericPositive;

		}

		public Range(byte[] data, ulong index)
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
			// The upper bound is 65534, not 65535, so the largest two-byte value 0xFFFF is neither
			// the 0 sentinel nor inside the range. The unspecified check settles the value 0
			// itself.
			Result result = AssertTest.Unspecified(eLevel.INFO, "Value", Data, 0u, true);
			if (result.Results != eResult.HALT)// data was unspecified, dont fail.
				return result;

			return AssertTest.InclusiveRange(eLevel.INFO, "Value", Data, 1u, 65534u, true);
		}

	}
}
