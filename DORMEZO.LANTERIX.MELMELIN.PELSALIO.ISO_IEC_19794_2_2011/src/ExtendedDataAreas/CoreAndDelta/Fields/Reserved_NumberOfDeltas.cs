/*
 * Models one optional byte shared by a reserved part and a delta count in a core-and-delta
 * extended data area. The byte is parsed at construction, and the two properties split its numeric
 * value. When no override data is set, Test records whether the reserved part is zero and whether
 * the delta count lies in 0 to 15, labelling the latter with test T-53.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.ExtendedDataAreas.CoreAndDelta.Fields {
	public class Reserved_NumberOfDeltas : Field {
		public Reserved_NumberOfDeltas() {
			FieldName = "Reserved / Delta - Number of Deltas";
			MinLength = 1;
			MaxLength = 1;
			SpecialType = eSpecial.OptionallyPresent;
		}

		public Reserved_NumberOfDeltas( byte[] data, ulong index ) : this() {
			Data = Parse( data, index );
		}

		public uint Reserved {
			get {
				// Shifting right by four keeps the high nibble, so a byte of 0x35 gives 3.
				return NumericValue >> 4;
			}
		}

		public uint NumberOfDeltas {
			get {
				return NumericValue & 0xffffff0f;
			}
		}

		public override void Test() {
			base.Test();

			if( OverrideData != null ) {
				return;
			}

			Results.Add(ReservedValue());
			Results.Add(NumberOfDeltasValue());
		}

		private Result ReservedValue() {
			return AssertTest.Equal( eLevel.MinorError, "Reserved Value", Reserved, 0u );
		}

		private Result NumberOfDeltasValue() {
			string msg = string.Format( "{0}: Number of Deltas Value", ISO_IEC_19794_2.GetFormattedAssertion( 53 ) );
			return AssertTest.InclusiveRange( eLevel.MinorError, msg, NumberOfDeltas, 0u, 15u );
		}
	}
}
