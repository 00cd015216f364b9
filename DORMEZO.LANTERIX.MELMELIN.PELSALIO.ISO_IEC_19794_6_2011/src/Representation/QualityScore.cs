/*
 * Defines the one-byte quality score field, where 255 marks an unspecified score and any other
 * value must lie between 0 and 100.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011.Fields.Representation
{
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

	public class QualityScore : Field
	{
		public QualityScore()
			: base()
		{
			FieldName = "Quality Score";
			MinLength = 1;
			MaxLength = 1;
			SpecialType = eSpecial.NumericPositive;

		}

		public QualityScore(byte[] data, ulong index)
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

		public Result Value()
		{
			// The sentinel 255 sits outside 0..100, so only this first check handles it. A score
			// of 101 would reach the range test only on a HALT, and it falls outside that range.
			Result result = AssertTest.Unspecified(eLevel.INFO, "Quality Score", Data, 255u, true);
			if (result.Results != eResult.HALT)// data was unspecified, dont fail.
				return result;
			return AssertTest.InclusiveRange(eLevel.INFO, "Quality Score", Data, 0u, 100u, true);
		}
	}
}
