/*
 * Defines the two-byte Y coordinate field for the iris center, treating 0 as unspecified and
 * otherwise requiring a value from 1 to 65535.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011.Fields.Representation
{
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

	public class IrisCenterLargestY : Field
	{
		public IrisCenterLargestY()
			: base()
		{
			FieldName = "Iris Center Largest Y";
			MinLength = 2;
			MaxLength = 2;
			SpecialType = eSpecial.NumericPositive;
		}

		public IrisCenterLargestY(byte[] data, ulong index)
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
			// Order matters here. Checking the range first would give 0 a range result, since 0
			// lies below the lower bound of 1. As written, any outcome other than HALT from the 0
			// check is the final answer.
			Result result = AssertTest.Unspecified(eLevel.INFO, "Value", Data, 0u, true);
			if (result.Results != eResult.HALT)// data was unspecified, dont fail.
				return result;

			return AssertTest.InclusiveRange(eLevel.INFO, "Value", Data, 1u, 65535u, true);
		}
	}
}
