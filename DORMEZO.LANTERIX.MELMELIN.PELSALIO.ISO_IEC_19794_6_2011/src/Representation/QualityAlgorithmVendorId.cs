/*
 * Defines the two-byte quality algorithm vendor identifier field, whose only check treats 0 as the
 * unspecified value.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011.Fields.Representation
{
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

	public class QualityAlgorithmVendorId : Field
	{
		public QualityAlgorithmVendorId()
			: base()
		{
			FieldName = "Quality Algorithm Vendor ID";
			MinLength = 2;
			MaxLength = 2;
			SpecialType = eSpecial.NumericPositive;
		}

		public QualityAlgorithmVendorId(byte[] data, ulong index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override void Test()
		{
			base.Test();
			if (OverrideData != null)
				return;

			Results.Add( Value() );
		}

		/// <summary>
		/// Unlike the private Value methods in most of these fields, this one is public, so callers
		/// can get the vendor-ID result directly; no range test follows the unspecified check.
		/// </summary>
		public Result Value()
		{
			return AssertTest.Unspecified(eLevel.INFO, "Value", Data, 0u, true);
		}
	}
}
