/*
 * Describes and checks a one-byte quality score. The value 255 is a special case for a failed
 * calculation, and any other value is shown as the score itself.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation
{
	public class QualityScore : Field
	{
		public QualityScore()
		{
			FieldName = "Quality Score";
			MinLength = 1;
			MaxLength = 1;
			SpecialType = Binary.Enumerations.eSpecial.None;
		}

		public QualityScore(Byte[] data, UInt64 index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override String DataValueContext
		{
			get { return NumericValue != 255 ? $"Quality Score of {NumericValue}" : "Special Case: Failed Attempt to calculate quality score."; }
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
			Result unspecified = AssertTest.Unspecified(eLevel.L1, "Quality Score", Data, 255u, true);
			// The inclusive 0 to 100 range test runs only when the check against the marker 255
			// returns Ok. Otherwise that first result is returned unchanged.
			return unspecified.Results == eResult.Ok ? AssertTest.InclusiveRange(eLevel.L1, "Quality Score", Data, 0u, 100u, true, null) : unspecified;
		}
	}
}
