/*
 * Reads a one-byte bit depth for the per-cell quality information, describes it in words, and
 * tests that it lies between 1 and 8 when no override data is set.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.ZoneQuality.Fields
{
	public class CellInformationBitDepth : Field
	{
		public CellInformationBitDepth()
		{
			FieldName = "Cell Information Bit Depth";
			MinLength = 1;
			MaxLength = 1;

			SpecialType = eSpecial.None;
		}
		public CellInformationBitDepth(byte[] data, ulong index) : this()
		{
			Data = Parse(data, index);
		}

		public override string DataValueContext
		{
			get
			{
				// Only values above 1 take the plural, so 1 reads "1 bit per cell" and 4 reads "4
				// bits per cell".
				string ending = NumericValue > 1u ? "s" : String.Empty;
				return $"The Cell Quality Information has a bit depth of {NumericValue} bit{ending} per cell.";
			}
		}

		public override void Test()
		{
			base.Test();

			// Skip Test (Override in Use)
			if (OverrideData != null) { return; }

			Results.Add(Value());
		}

		private Result Value()
		{
			// Both ends are inclusive: 1 and 8 pass, while 0 and 9 fail.
			return AssertTest.InclusiveRange(eLevel.L1, "Value", Data, 1u, 8u);
		}
	}
}
