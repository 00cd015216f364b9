/*
 * Reads the one-byte second minutia index that follows the first index in each ridge count triple,
 * labels it for display, and records an opaque result for it when no override data is set.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.RidgeCount.Fields
{
	public class RidgeCountData_Index_2 : Field
	{
		public RidgeCountData_Index_2()
		{
			FieldName = "Ridge Count Data - Index 2";
			MinLength = 1;
			MaxLength = 1;

			SpecialType = eSpecial.None;
		}
		public RidgeCountData_Index_2(byte[] data, ulong index) : this()
		{
			Data = Parse(data, index);
		}

		public override string DataValueContext
		{
			get
			{
				return $"Second Minutia being considered (IDX: {NumericValue}).";
			}
		}

		public override void Test()
		{
			base.Test();

			// Skip Test (Override in Use)
			if (OverrideData != null) { return; }

			Results.Add(Value());
		}

		private static Result Value()
		{
			// Unlike the first index, which must be at least 1, this value gets no lower or upper
			// bound here.
			return AssertTest.Opaque(eLevel.L1, "Value", string.Empty);
		}
	}
}
