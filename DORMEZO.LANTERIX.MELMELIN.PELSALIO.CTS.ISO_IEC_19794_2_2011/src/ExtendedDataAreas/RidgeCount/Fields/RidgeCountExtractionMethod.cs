/*
 * Reads the single byte that RidgeCountArea parses right after the area length, names the
 * extraction method it codes, and checks that the code lies between 0 and 2.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.RidgeCount.Fields
{
	public class RidgeCountExtractionMethod : Field
	{
		public RidgeCountExtractionMethod()
		{
			FieldName = "Ridge Count Extraction Method";
			MinLength = 1;
			MaxLength = 1;

			SpecialType = eSpecial.None;
		}
		public RidgeCountExtractionMethod(byte[] data, ulong index) : this()
		{
			Data = Parse(data, index);
		}

		public override string DataValueContext
		{
			get
			{
				// Codes 0, 1 and 2 map to a text; any other value, say 5, gives an empty string,
				// and the range test below then flags it.
				string result = NumericValue switch
				{
					0x00 => "Non-specific.",
					0x01 => "Four-neighbour (quadrants).",
					0x02 => "Eight-neighbour (octants).",
					_ => string.Empty,
				};
				return result;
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
			// Both bounds are inclusive, so 0 and 2 pass.
			return AssertTest.InclusiveRange(eLevel.L1, "Value", Data, 0u, 2u);
		}
	}
}
