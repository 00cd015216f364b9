/*
 * Defines the one-byte quality score field of an iris representation; on test it checks the byte
 * against the special value 255 and then against the range 0 to 100.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation {
	/// <summary>
	/// Table 10, Row 27
	/// </summary>
	public class QualityScore : Field {
		public QualityScore() {
			this.FieldName = "Quality Score";
			this.MinLength = 1;
			this.MaxLength = 1;
			this.SpecialType = eSpecial.None;
		}

		public QualityScore(byte[] data, ulong index)
			: this() {
			this.Data = this.Parse(data, index);
		}

		public override void Test() {
			base.Test();
			// With override data set, only the base test results remain.
			if (this.OverrideData != null)
				return;
			this.Results.Add(this.Value());
		}

		/// <summary>
		/// Table 10, Row 28, Value. That the value is 255 or 0-100
		/// </summary>
		public Result Value() {
			Result r = AssertTest.Unspecified(Library.Enumerations.eLevel.L1, "Quality Score", this.Data, 255u, true);

			// Any result of the 255 check other than Ok is returned as it is; only an Ok result
			// lets the inclusive 0 to 100 check decide.
			if (r.Results != Library.Enumerations.eResult.Ok) {
				return r;
			} else
				return AssertTest.InclusiveRange(Library.Enumerations.eLevel.L1, "Quality Score", this.Data, 0u, 100u, true);
		}
	}
}
