/*
 * Defines the one-byte bit depth field of an iris representation, tagged as the image bit depth so
 * other code can find it by that role; on test it checks that the byte equals 8.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation {
	/// <summary>
	/// Table 10, Row 18
	/// </summary>
	public class BitDepth : Field {
		public BitDepth() {
			this.FieldName = "Bit Depth";
			this.MinLength = 1;
			this.MaxLength = 1;
			this.SpecialType = eSpecial.ImageBitDepth;
		}

		public BitDepth(byte[] data, ulong index)
			: this() {
			this.Data = this.Parse(data, index);
		}

		public override void Test() {
			base.Test();
			// When override data is set, only the base test results are kept and the value check
			// is skipped.
			if (this.OverrideData != null)
				return;
			this.Results.Add(this.Value());
		}
		
		/// <summary>
		/// Table 9, Row 19 Value
		/// </summary>
		private Result Value() {
			return AssertTest.Equal(eLevel.L1, "Value", this.Data, 8u, false);
		}
	}
}
