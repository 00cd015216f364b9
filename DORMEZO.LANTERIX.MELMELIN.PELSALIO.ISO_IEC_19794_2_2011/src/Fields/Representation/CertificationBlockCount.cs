/*
 * Holds the one-byte certification block count, which accepts every value. Test adds a single
 * opaque result labelled with formatted assertion 24 unless override data is set.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.Fields.Representation
{
	//CERTIFICATION BLOCK COUNT

	public class CertificationBlockCount : Field
	{
		public CertificationBlockCount()
		{
			FieldName = "Certification Block Count";
			MinLength = 1;
			MaxLength = 1;
			SpecialType = eSpecial.OpaqueData;
		}

		public CertificationBlockCount(byte[] data, ulong index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override void Test()
		{
			base.Test();
			if (OverrideData != null)
				return;
			Results.Add(Value());
		}

		/// <summary>
		/// Value is public and reads no field data, so it returns the same opaque result whether or
		/// not Test calls it.
		/// </summary>
		public Result Value()
		{
			var assertion = string.Format("{0}: All Values Allowed", ISO_IEC_19794_2.GetFormattedAssertion(24));
			return AssertTest.Opaque(eLevel.FieldLevel, assertion, "");
		}
	}
}
