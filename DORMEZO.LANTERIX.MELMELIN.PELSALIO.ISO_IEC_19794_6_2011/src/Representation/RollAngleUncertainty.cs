/*
 * Defines the two-byte roll angle uncertainty field, where 0xFFFF marks an unspecified value and
 * anything else must be in 0..65534.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011.Fields.Representation
{
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

	public class RollAngleUncertainty : Field
	{
		public RollAngleUncertainty()
			: base()
		{
			FieldName = "Roll Angle Uncertainty";
			MinLength = 2;
			MaxLength = 2;
			SpecialType = eSpecial.NumericPositive;
		}

		public RollAngleUncertainty(byte[] data, ulong index)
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
			// The range 0..65534 covers every two-byte value except 0xFFFF, so only this first
			// check handles the sentinel, and 0 counts as a valid measured value here rather than
			// a sentinel.
			Result result = AssertTest.Unspecified(eLevel.INFO, "Value", Data, 0xFFFFu, true);
			if (result.Results != eResult.HALT)// data was unspecified, dont fail.
				return result;
			return AssertTest.InclusiveRange(eLevel.INFO, "Value", Data, 0u, 65534u, true);
		}
	}
}
