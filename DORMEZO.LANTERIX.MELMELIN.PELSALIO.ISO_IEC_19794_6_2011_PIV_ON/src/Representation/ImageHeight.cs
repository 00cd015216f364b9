/*
 * Defines the two-byte image height field of an iris representation, tagged as the image height so
 * other code can find it by that role; on test it checks that the height lies in the inclusive
 * range 216 to 336.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation {
	/// <summary>
	/// IRIS IMAGE HEIGHT
	/// </summary>
	public class ImageHeight : Field {
		public ImageHeight() {
			this.FieldName = "Image Height";
			this.MinLength = 2;
			this.MaxLength = 2;
			this.SpecialType = eSpecial.ImageHeight;
		}

		public ImageHeight(byte[] data, ulong index)
			: this() {
			this.Data = this.Parse(data, index);
		}

		public override void Test() {
			base.Test();
			// With override data set, the range check is not added.
			if (this.OverrideData != null)
				return;
			this.Results.Add(this.Value());
		}
		
		/// <summary>
		///  Table 9, Row 22, Value
		/// </summary>
		private Result Value() {
			// The shared helper gives the name "PIV Profile Requirement (Table 9 Row 20): Value".
			string assertion = string.Format("{0}: Value", ISO_IEC_19794_6_PIV_On.GetPIVFormattedAssertion(20));

			return AssertTest.InclusiveRange(eLevel.L1, assertion, this.Data, 216u, 336u, false);
		}
	}
}
