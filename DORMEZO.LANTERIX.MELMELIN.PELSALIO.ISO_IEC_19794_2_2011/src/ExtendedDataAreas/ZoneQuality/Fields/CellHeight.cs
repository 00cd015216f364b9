/*
 * Wraps the optional one-byte cell height of a zone quality area. The data constructor parses that
 * byte at the given index. Unless override data is set, Test reports a minor error when the value
 * is below 1, so zero is rejected.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.ExtendedDataAreas.ZoneQuality.Fields {
	public class CellHeight : Field {
        public CellHeight() {
			FieldName = "Cell Height";
			MinLength = 1;
			MaxLength = 1;
			SpecialType = eSpecial.OptionallyPresent;
		}

		public CellHeight( byte[] data, ulong index ) : this() {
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
			return AssertTest.GreaterThanEqual( eLevel.MinorError, "Value", Data, 1u);
		}
	}
}
