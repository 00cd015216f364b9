/*
 * Describes the optional one-byte extraction method field of a ridge count area. It is parsed from
 * the given index at construction. Unless override data replaces the value, Test checks that it
 * lies between 0 and 2 inclusive.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.ExtendedDataAreas.RidgeCount.Fields {
	public class RidgeCountExtractionMethod : Field {
        public RidgeCountExtractionMethod() {
			FieldName = "Ridge Count Extraction Method";
			MinLength = 1;
			MaxLength = 1;
			SpecialType = eSpecial.OptionallyPresent;
		}

		public RidgeCountExtractionMethod( byte[] data, ulong index ) : this() {
			Data = Parse( data, index );
		}

		public override void Test() {
			base.Test();

			if( OverrideData != null ) {
				return;
			}

			Results.Add(Value());
		}

		private Result Value() {
			return AssertTest.InclusiveRange(eLevel.MinorError, "Value", Data, 0u, 2u);
		}
	}
}
