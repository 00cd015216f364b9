/*
 * Holds the optional one-byte cell bit depth of a zone quality area. After the base checks, Test
 * adds a range result requiring 1 to 8 inclusive. It adds nothing of its own when override data
 * stands in for the parsed value.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.ExtendedDataAreas.ZoneQuality.Fields {
	public class CellInformationBitDepth : Field {
        public CellInformationBitDepth() {
			FieldName = "Cell Information Bit Depth";
			MinLength = 1;
			MaxLength = 1;
			SpecialType = eSpecial.OptionallyPresent;
		}

		public CellInformationBitDepth( byte[] data, ulong index ) : this() {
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
			return AssertTest.InclusiveRange( eLevel.MinorError, "Value", Data, 1u, 8u);
		}
	}
}
