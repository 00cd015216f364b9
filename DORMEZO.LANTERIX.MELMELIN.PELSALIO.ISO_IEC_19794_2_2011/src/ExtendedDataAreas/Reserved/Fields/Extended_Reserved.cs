/*
 * Represents a reserved extended data area as an optional field of 0 to 65535 bytes. Its length is
 * supplied by the caller rather than fixed. Test adds only an opaque result for the content, and
 * skips even that when override data is set.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.ExtendedDataAreas.Reserved.Fields {
	public class Extended_Reserved : Field {
		public Extended_Reserved() {
			FieldName = "Reserved Data Area";
			MinLength = 0;
			MaxLength = 65535;
			SpecialType = eSpecial.OptionallyPresent;
		}

		public Extended_Reserved( byte[] data, ulong index, ulong length ) : this() {
			Data = Parse( data, index, length );
		}

		public override void Test() {
			base.Test();

			if( OverrideData != null ) {
				return;
			}

			Results.Add( Value() );
		}

		private Result Value() {
			return AssertTest.Opaque( eLevel.MinorError, "Value", "" );
		}
	}
}
