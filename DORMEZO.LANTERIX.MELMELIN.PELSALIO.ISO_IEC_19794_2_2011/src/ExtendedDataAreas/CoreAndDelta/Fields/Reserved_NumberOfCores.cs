/*
 * Reads a one-byte field whose upper four bits are reserved and whose lower four hold a core
 * count, and splits it with a shift and a mask. When Test runs without override data, it adds one
 * result for each part.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.ExtendedDataAreas.CoreAndDelta.Fields
{
	//RESERVED / CORE - NUMBER OF CORES

	public class Reserved_NumberOfCores : Field
	{
		public Reserved_NumberOfCores()
		{
			FieldName = "Reserved / Core - Number of Cores";
			MinLength = 1;
			MaxLength = 1;
			SpecialType = eSpecial.OpaqueData;
		}

		public Reserved_NumberOfCores(byte[] data, ulong index)
			: this()
		{
			Data = Parse(data, index);
		}

		public uint Reserved
		{
			// For the one-byte value 0x35 this yields 3, which fails the zero check in
			// ReservedValue.
			get { return NumericValue >> 4; } 
		}

		public uint NumberOfCores
		{
			// The mask clears bits 4 to 7 and keeps the low four bits, so 0x35 yields 5, inside
			// the 0 to 15 range checked in NumberOfCoresValue.
			get { return NumericValue & 0xFFFFFF0F; }
		}

		public override void Test()
		{
			base.Test();
			if (OverrideData != null)
				return;
			Results.Add(ReservedValue());
			Results.Add(NumberOfCoresValue());
		}

		private Result ReservedValue()
		{
			return AssertTest.Equal(eLevel.FieldLevel, "Reserved Value", Reserved, 0u);
		}

		private Result NumberOfCoresValue()
		{
			var assertion = string.Format("{0}: Number of Cores Value", ISO_IEC_19794_2.GetFormattedAssertion(51));
			return AssertTest.InclusiveRange(eLevel.FieldLevel, assertion, NumberOfCores, 0u, 15u);
		}
	}
}
