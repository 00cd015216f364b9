/*
 * Reads a two-byte quality algorithm identifier, shows the name found for it in
 * SELNELIOMappings.BiometricQualityAlgorithmIdentifiers, and records an opaque result when no
 * override data is set.
 */
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.ZoneQuality.Fields
{
	public class ZoneQualityAlgorithm : Field
	{
		public ZoneQualityAlgorithm()
		{
			FieldName = "Zone Quality Algorithm";
			MinLength = 2;
			MaxLength = 2;

			SpecialType = eSpecial.None;
		}
		public ZoneQualityAlgorithm(byte[] data, ulong index) : this()
		{
			Data = Parse(data, index);
		}

		public override string DataValueContext
		{
			get
			{
				// GetValueOrDefault returns null when the identifier is not a key, so any unmapped
				// value falls back to "The Value is Unknown."
				return SELNELIOMappings.BiometricQualityAlgorithmIdentifiers.GetValueOrDefault(NumericValue) ?? "The Value is Unknown.";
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
			// The identifier is not range-checked; an unknown value only changes the display text.
			return AssertTest.Opaque(eLevel.L1, "Value", string.Empty);
		}
	}
}
