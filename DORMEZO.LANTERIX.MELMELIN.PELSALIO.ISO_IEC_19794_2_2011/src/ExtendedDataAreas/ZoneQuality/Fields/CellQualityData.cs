/*
 * Carries the variable-length block of cell quality bytes at the end of a zone quality area. Its
 * maximum length is whatever length the caller passes, cast to uint, so the parent decides the
 * size. Unless override data is set, Test contributes an opaque, merged result for the bytes.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.ExtendedDataAreas.ZoneQuality.Fields {
	public class CellQualityData : Field {
		public CellQualityData(ulong length) {
			FieldName = "Cell Quality Data";
			MinLength = 0;
			MaxLength = (uint)length;
			SpecialType = eSpecial.OptionallyPresent;
		}

		public CellQualityData(byte[] data, ulong index, ulong length) : this(length) {
			Data = Parse(data, index, length);
		}

		public override void Test() {
			base.Test();

			if( OverrideData != null ) {
				return;
			}

			Results.Add(Value().MergeResults());
		}

		private Result Value() {
			return AssertTest.Opaque( eLevel.MinorError, "Value", "" );
		}
	}
}
