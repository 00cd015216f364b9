using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.ExtendedDataAreas.RidgeCount.Fields
{
	//RIDGE COUNT DATA
	//Ridge Count Data is not able to be inferred unless speaking with the vendor. The ability to do so is beyond
	//the current scope of this utility, so we are just opaquing this field.

	public class RidgeCountData_Index_2 : Field
	{
		/// <summary>
		/// One byte, marked opaque because the meaning of the ridge count depends on the vendor.
		/// </summary>
		public RidgeCountData_Index_2()
		{
			FieldName = "Ridge Count Data - Index 2";
			MinLength = 1;
			MaxLength = 1;
			SpecialType = eSpecial.OpaqueData;
		}

		public RidgeCountData_Index_2(byte[] data, ulong index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override void Test()
		{
			base.Test();
			// Overridden data skips the opaque result.
			if (OverrideData != null)
				return;
			Results.Add(Value());
		}

		private Result Value()
		{
			// The result only notes that the value was not checked.
			return AssertTest.Opaque(eLevel.FieldLevel, "Value", "");
		}
	}
}
