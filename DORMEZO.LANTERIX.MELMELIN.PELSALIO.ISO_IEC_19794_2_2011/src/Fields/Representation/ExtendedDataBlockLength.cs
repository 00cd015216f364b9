/*
 * Reads the optional two-byte length of a representation's extended data block and validates it
 * under test T-46.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.Fields.Representation {
	public class ExtendedDataBlockLength : Field {
		public ExtendedDataBlockLength() {
			FieldName = "Extended Data Block Length";
			MinLength = 2;
			MaxLength = 2;
			SpecialType = eSpecial.OptionallyPresent;
		}

		public ExtendedDataBlockLength( byte[] data, ulong index ) : this() {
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
			string msg = string.Format( "{0}: Value Within Range", ISO_IEC_19794_2.GetFormattedAssertion( 46 ) );

			// Zero is its own case, meaning no extended data area follows, and it passes. Any
			// other value must be at least 4, so values of 1 to 3 are reported as minor errors.
			if( NumericValue == 0 ) {
				return new Result(eLevel.MinorError, msg, eResult.OK, string.Format( "No Extended Data Area Present" ) );
			} else return AssertTest.GreaterThanEqual( eLevel.MinorError, msg, Data, 4u );
		}

	}
}
