/*
 * Holds the raw bytes that follow the type code and length of a reserved extended data area,
 * taking whatever length ReservedArea passes it, and reports their value as opaque.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.Reserved.Fields
{
	public class Extended_Reserved : Field
	{
		public Extended_Reserved()
		{
			FieldName = "Reserved Data Area";
			MinLength = 0;
			MaxLength = ushort.MaxValue;

			SpecialType = eSpecial.None;
		}
		/// <summary>
		/// ReservedArea passes the declared area length minus the bytes it has already read, so the
		/// length can be zero, which matches the MinLength of 0.
		/// </summary>
		public Extended_Reserved(byte[] data, ulong index, ulong length) : this()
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
			return AssertTest.Opaque(eLevel.L1, "Value", string.Empty);
		}
	}
}
