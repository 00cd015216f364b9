using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.ExtendedDataAreas.CoreAndDelta.Fields
{
	//DELTA-DELTA ANGLE 1
	//The Delta Angle 1 data is binary data that represents a formula: (Theta1 + 90) mod 256.  To get the actual value, you need to 
	//know the Theta 1 value, then perform the formula.  Since we can't know the value of Theta 1 through just this field, we cannot
	//verify the data value at this time

	public class DeltaAngle_1 : Field
	{
		/// <summary>
		/// Single-byte field, marked opaque because its value depends on Theta 1, which this field
		/// alone does not carry.
		/// </summary>
		public DeltaAngle_1()
		{
			FieldName = "Delta - Delta Angle 1";
			MinLength = 1;
			MaxLength = 1;
			SpecialType = eSpecial.OpaqueData;
		}

		public DeltaAngle_1(byte[] data, ulong index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override void Test()
		{
			base.Test();
			// Overridden data skips the opaque result so it is not reported twice.
			if (OverrideData != null)
				return;
			Results.Add(Value());
		}

		private Result Value()
		{
			// No range applies here, so the result only records that the value was not checked.
			return AssertTest.Opaque(eLevel.FieldLevel, "Value", "");
		}
	}
}
