/*
 * Checks a two-byte big-endian field that packs a core information type into its top two bits and
 * an X coordinate into its low 14 bits. Both parts are derived from NumericValue and range-checked
 * when the field is tested.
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
		public class CoreInformationType_XCoordinate : Field
		{
			public CoreInformationType_XCoordinate()
			{
				this.FieldName = "Core - Core Information Type / X Coordinate";
				this.MinLength = 2;
				this.MaxLength = 2;
				this.SpecialType = Enumerations.eSpecial.BigEndianStorage;
			}
			public CoreInformationType_XCoordinate(Byte[] data, UInt64 index)
				: this()
			{
				Data = Parse(data, index);
			}

			#region Properties

			/// <summary>
			/// Shifting right by 14 keeps the top two bits. For example, bytes 0x40 0x64 read as
			/// 0x4064, which gives a type of 1.
			/// </summary>
			public UInt32 CoreInformationType { get { return NumericValue >> 14; } }
			/// <summary>
			/// Clearing the 0xC000 bits leaves the low 14 bits. For example, 0x4064 gives an X
			/// coordinate of 0x64, which is 100.
			/// </summary>
			public UInt32 X_Coordinate { get { return (UInt32)(NumericValue & ~0xC000ul); } }

			#endregion

			public override void Test()
			{
				base.Test();
				// When OverrideData is set, only the base tests run and the value checks are
				// skipped.
				if (OverrideData != null) return;
				Results.Add(CoreInformationTypeValue());
				Results.Add(XCoordinateValue());
			}
			private Result CoreInformationTypeValue() { return AssertTest.InclusiveRange(eLevel.Fail, "Core Information Type Value", CoreInformationType, 0u, 1u); }
			private Result XCoordinateValue() { return AssertTest.InclusiveRange(eLevel.Fail, "X Coordinate Value", X_Coordinate, 0u, 16383u); }
		}
	}
}
