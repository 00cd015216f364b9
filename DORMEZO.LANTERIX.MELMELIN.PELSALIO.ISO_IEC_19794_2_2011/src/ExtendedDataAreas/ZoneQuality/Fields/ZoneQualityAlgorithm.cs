/*
 * Holds a two-byte zone quality algorithm identifier that gets no range or equality check.
 * Instead, Test adds a single opaque result with an empty detail.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.ExtendedDataAreas.ZoneQuality.Fields
{
	//ZONE QUALITY ALGORITHM

	public class ZoneQualityAlgorithm : Field
	{
		public ZoneQualityAlgorithm()
		{
			FieldName = "Zone Quality Algorithm";
			MinLength = 2;
			MaxLength = 2;
			SpecialType = eSpecial.OpaqueData;
		}

		public ZoneQualityAlgorithm(byte[] data, ulong index)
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

		private Result Value()
		{
			// This result is added only when no override data is set, because Test returns early
			// otherwise.
			return AssertTest.Opaque(eLevel.FieldLevel, "Value", "");
		}
	}
}
