/*
 * Declares the optional one-byte core angle field of a core-and-delta extended data area. The data
 * constructor parses its single byte at the given index, and Test, unless an override value is
 * set, adds an opaque result rather than checking the value.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.ExtendedDataAreas.CoreAndDelta.Fields {
	public class CoreAngle : Field {
		public CoreAngle() {
			FieldName = "Core - Core Angle";
			MinLength = 1;
			MaxLength = 1;
			SpecialType = eSpecial.OptionallyPresent;
		}

		public CoreAngle( byte[] data, ulong index ) : this() {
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
			return AssertTest.Opaque( eLevel.MinorError, "Value", "" );
		}
	}
}
