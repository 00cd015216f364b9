/*
 * Describes and checks a two-byte representation number, phrased as an ordinal. When no override
 * is set, Test adds one check that the number lies in the inclusive range 1 to 2.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation
{
	public class RepresentationNumber : Field
	{
		public RepresentationNumber()
		{
			FieldName = "Representation Number";
			MinLength = 2;
			MaxLength = 2;
			SpecialType = Binary.Enumerations.eSpecial.None;
		}

		public RepresentationNumber(Byte[] data, UInt64 index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override String DataValueContext
		{
			get { return $"{StringMarkup.ToOrdinal(NumericValue)} representation."; }
		}


		public override void Test()
		{
			base.Test();

			// When an override is set, the range check is skipped and only base.Test runs.
			if (OverrideData != null)
				return;

			Results.Add(Value());
		}

		private Result Value()
		{
			String assertion = $"{ISO_IEC_19794_6_PIV_Off.GetPIVFormattedAssertion(14)}: Value";
			// The bounds are inclusive, so 1 and 2 pass while 0 and 3 fall outside.
			return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 1u, 2u, false);
		}
	}
}
