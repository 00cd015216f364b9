/*
 * Checks a two-byte big-endian field whose top two bits are reserved and must be zero, and whose
 * low 14 bits hold a Y coordinate.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Enumerations = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005
{
	namespace ExtendedDataAreas.CoreAndDelta.Fields
	{
		public class Core_Reserved_YCoordinate : Field
		{
			public Core_Reserved_YCoordinate()
			{
				this.FieldName = "Core - Reserved / Y Coordinate";
				this.MinLength = 2;
				this.MaxLength = 2;
				this.SpecialType = Enumerations.eSpecial.BigEndianStorage;
			}
			public Core_Reserved_YCoordinate(Byte[] data, UInt64 index)
				: this()
			{
				Data = Parse(data, index);
			}

			#region Properties

			/// <summary>
			/// For example, bytes 0x80 0x10 read as 0x8010, which gives a reserved value of 2, so
			/// ReservedValue fails.
			/// </summary>
			public UInt32 Reserved { get { return NumericValue >> 14; } }
			/// <summary>
			/// For the same 0x8010, masking off 0xC000 gives a Y coordinate of 0x10, which is 16.
			/// </summary>
			public UInt32 Y_Coordinate { get { return (UInt32)(NumericValue & ~0xC000ul); } }

			#endregion

			public override void Test()
			{
				base.Test();
				// When OverrideData is set, the reserved-bit and range checks are skipped.
				if (OverrideData != null) return;
				Results.Add(ReservedValue());
				Results.Add(YCoordinateValue());
			}
			private Result ReservedValue() { return AssertTest.Equal(eLevel.Fail, "Reserved Value", Reserved, 0u); }
			private Result YCoordinateValue() { return AssertTest.InclusiveRange(eLevel.Fail, "Y Coordinate Value", Y_Coordinate, 0u, 16383u); }
		}
	}
}
