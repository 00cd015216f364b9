/*
 * Defines the optional one-byte capture device technology identifier of a representation. It is
 * parsed at construction from the given index. Unless override data is set, Test checks that the
 * value lies in 0 to 20 inclusive, labelling the result with test T-17 from the shared assertion
 * formatter.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.Fields.Representation {
	public class CaptureDeviceTechnologyIdentifier : Field {
		public CaptureDeviceTechnologyIdentifier() {
			FieldName = "Capture Device Technology Identifier";
			MinLength = 1;
			MaxLength = 1;
			SpecialType = eSpecial.OptionallyPresent;
		}

		public CaptureDeviceTechnologyIdentifier( byte[] data, ulong index ) : this() {
			Data = Parse( data, index );
		}

		public override void Test() {
			base.Test();

			if( OverrideData != null ) {
				return;
			}

			Results.Add( Value() );
		}

		private Result Value() {
			string msg = string.Format( "{0}: Value Within Range", ISO_IEC_19794_2.GetFormattedAssertion( 17 ) );
			return AssertTest.InclusiveRange( eLevel.MinorError, msg, Data, 0u, 20u );
		}
	}
}
