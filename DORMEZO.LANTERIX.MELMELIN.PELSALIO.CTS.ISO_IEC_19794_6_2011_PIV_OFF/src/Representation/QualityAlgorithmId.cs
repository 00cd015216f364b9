/*
 * Describes and checks a two-byte quality algorithm identifier. 0 reads as unreported and other
 * values are named from the shared algorithm mapping. When no override is set, Test adds one check
 * of the value against the marker 0.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation
{
	public class QualityAlgorithmId : Field
	{
		public QualityAlgorithmId()
		{
			FieldName = "Quality Algorithm ID";
			MinLength = 2;
			MaxLength = 2;
			SpecialType = Binary.Enumerations.eSpecial.None;
		}

		public QualityAlgorithmId(Byte[] data, UInt64 index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override String DataValueContext
		{
			// A value absent from the mapping gives null from GetValueOrDefault, so the unknown
			// text is shown instead.
			get { return NumericValue == 0 ? "Unreported." : SELNELIOMappings.BiometricQualityAlgorithmIdentifiers.GetValueOrDefault(NumericValue) ?? "The Value is Unknown."; }
		}

		public override void Test()
		{
			base.Test();

			if (OverrideData != null)
				return;

			Results.Add(Value());
		}

		public Result Value()
		{
			return AssertTest.Unspecified(eLevel.L1, "Value", Data, 0u, true);
		}
	}
}
