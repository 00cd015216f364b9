/*
 * Describes and checks a one-byte eye label. The values 0, 1 and 2 get their label names, and Test
 * requires the value to lie in the inclusive range 1 to 2.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation
{
	public class EyeLabel : Field
	{
		public EyeLabel()
		{
			FieldName = "Eye Label";
			MinLength = 1;
			MaxLength = 1;
			SpecialType = Binary.Enumerations.eSpecial.None;
		}

		public EyeLabel(Byte[] data, UInt64 index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override String DataValueContext
		{
			get
			{
				// Values above 2 map to an empty description rather than a label.
				return NumericValue switch
				{
					0 => "SUBJECT_EYE_LABEL_UNDEF.",
					1 => "SUBJECT_EYE_LABEL_RIGHT.",
					2 => "SUBJECT_EYE_LABEL_LEFT.",
					_ => String.Empty
				};
			}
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
			String assertion = $"{ISO_IEC_19794_6_PIV_Off.GetPIVFormattedAssertion(15)}: Value";
			// The bounds are inclusive, so 1 and 2 pass. 0 falls outside the range even though it
			// has a label above.
			return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 1u, 2u, false);
		}
	}
}
