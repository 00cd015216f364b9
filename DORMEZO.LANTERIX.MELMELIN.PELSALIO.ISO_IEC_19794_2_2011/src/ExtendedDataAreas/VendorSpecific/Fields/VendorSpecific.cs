using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.ExtendedDataAreas.VendorSpecific.Fields
{
	//VENDOR SPECIFIC EXTENDED DATA AREA
	//This field is completely opaque.  It may be zero in length (meaning not all need to be represented)

	public class VendorSpecific : Field
	{
		/// <summary>
		/// The length runs from 0 to 65535, so an empty vendor area is legal.
		/// </summary>
		public VendorSpecific()
		{
			FieldName = "Vendor Specific Extended Data Area";
			MinLength = 0;
			MaxLength = 65535;
			SpecialType = eSpecial.OpaqueData;
		}

		public VendorSpecific(byte[] data, ulong index, ulong length)
			: this()
		{
			// The caller supplies the length, which differs from the fixed-width fields that read
			// by their own size.
			Data = Field.Parse(data, index, length);
		}

		public override void Test()
		{
			base.Test();
			if (OverrideData != null)
				return;
			Results.Add(Value());
		}

		private Result Value()
		{
			// The vendor content is never checked, only reported as opaque.
			return  AssertTest.Opaque(eLevel.FieldLevel, "Value", "");
		}
	}
}
