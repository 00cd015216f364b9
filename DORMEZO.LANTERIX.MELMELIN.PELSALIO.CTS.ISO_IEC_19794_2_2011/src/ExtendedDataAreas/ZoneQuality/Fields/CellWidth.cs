/*
 * Reads a one-byte cell width in pixels, describes it in the X direction, and tests that it is at
 * least 1 when no override data is set.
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
	public class CellWidth : Field
	{
		public CellWidth()
		{
			FieldName = "Cell Width";
			MinLength = 1;
			MaxLength = 1;

			SpecialType = eSpecial.None;
		}
		public CellWidth(byte[] data, ulong index) : this()
		{
			Data = Parse(data, index);
		}

		public override string DataValueContext
		{
			get
			{
				// Only values above 1 take the plural: 2 reads "2 pixels in the X-Direction", 1
				// reads "1 pixel", and 0 reads "0 pixel" and fails the test.
				string ending = NumericValue > 1u ? "s" : String.Empty;
				return $"The Cell is {NumericValue} pixel{ending} in the X-Direction.";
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
			return AssertTest.GreaterThanEqual(eLevel.L1, "Value", Data, 1u);
		}
	}
}
