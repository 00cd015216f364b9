/*
 * Reads the one-byte third value of each ridge count triple, which RidgeCountArea parses after the
 * two minutia indices. It describes that value as the number of ridges crossed between the two
 * minutiae and records an opaque result for it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.RidgeCount.Fields
{
	public class RidgeCountData_Count : Field
	{
		public RidgeCountData_Count()
		{
			FieldName = "Ridge Count Data - Count";
			MinLength = 1;
			MaxLength = 1;

			SpecialType = eSpecial.None;
		}
		public RidgeCountData_Count(byte[] data, ulong index) : this()
		{
			Data = Parse(data, index);
		}

		public override string DataValueContext
		{
			get
			{
				return $"{NumericValue} ridges are intersected by a direct line between Minutia Index 1 and 2.";
			}
		}

		public override void Test()
		{
			base.Test();

			// Skip Test (Override in Use)
			if (OverrideData != null) { return; }

			// This is reached only when no override data is set; the value is recorded as opaque,
			// so no bound is compared for this field.
			Results.Add(Value());
		}

		private static Result Value()
		{
			return AssertTest.Opaque(eLevel.L1, "Value", string.Empty);
		}
	}
}
