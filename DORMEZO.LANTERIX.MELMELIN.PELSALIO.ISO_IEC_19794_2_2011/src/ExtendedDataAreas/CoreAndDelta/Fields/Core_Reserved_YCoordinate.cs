/*
 * Reads one two-byte core entry that packs a reserved part above a Y coordinate and splits it with
 * a shift and a mask. When Test runs without override data, it adds one result for each part.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.ExtendedDataAreas.CoreAndDelta.Fields
{
	//CORE - RESERVED / Y COORDINATE

	public class Core_Reserved_YCoordinate : Field
	{
		public Core_Reserved_YCoordinate()
		{
			FieldName = "Core - Reserved / Y Coordinate";
			MinLength = 2;
			MaxLength = 2;
			SpecialType = eSpecial.OpaqueData;
		}

		public Core_Reserved_YCoordinate(byte[] data, ulong index)
			: this()
		{
			Data = Parse(data, index);
		}

		public uint Reserved
		{
			// Shifting away the low 14 bits leaves the top two. For 0x4005 this gives 1, which
			// fails the zero check in ReservedValue.
			get { return NumericValue >> 14;} 
		}

		public uint Y_Coordinate
		{
			// Clearing bits 14 and 15 leaves only the coordinate, so 0x4005 gives 5, which is
			// within the 0 to 16383 range checked below.
			get { return (uint)(NumericValue & ~0xC000); }
		}

		public override void Test()
		{
			base.Test();
			if (OverrideData != null)
				return;
			Results.Add(ReservedValue());
			Results.Add(YCoordinateValue());
		}

		private Result ReservedValue()
		{
			return AssertTest.Equal(eLevel.FieldLevel, "Reserved Value", Reserved, 0u);
		}

		private Result YCoordinateValue()
		{
			return AssertTest.InclusiveRange(eLevel.FieldLevel, "Y Coordinate Value", Y_Coordinate, 0u, 16383u);
		}
	}
}
