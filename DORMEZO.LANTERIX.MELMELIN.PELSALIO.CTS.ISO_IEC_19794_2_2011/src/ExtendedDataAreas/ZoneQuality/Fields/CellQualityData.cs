/*
 * Holds a variable-length run of cell quality bytes whose length the caller supplies, anywhere
 * from 0 up to ushort.MaxValue, and records one opaque result when no override data is set.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.ZoneQuality.Fields
{
	public class CellQualityData : Field
	{
		public CellQualityData()
		{
			FieldName = "Cell Quality Data";
			MinLength = 0;
			MaxLength = ushort.MaxValue;

			SpecialType = eSpecial.None;
		}
		public CellQualityData(byte[] data, ulong index, ulong length) : this()
		{
			Data = Parse(data, index, length);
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
			// The result label is the formatted assertion text from ISO_IEC_19794_2 with ": All
			// Values Allowed" appended, so no byte value is checked.
			string assertionText = ISO_IEC_19794_2.GetFormattedAssertion(55) + ": All Values Allowed";
			return AssertTest.Opaque(eLevel.L1, assertionText, string.Empty);
		}
	}
}
