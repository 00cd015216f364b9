/*
 * Holds the two-byte count of finger representations in the record header and checks that it lies
 * between 1 and 352 inclusive.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.Fields.Header
{
	//RECORD-LEVEL NUMBER OF FINGER REPRESENTATIONS

	public class NumberofFingerRepresentations : Field
	{
		public NumberofFingerRepresentations()
		{
			FieldName = "Number of Finger Representations";
			MinLength = 2;
			MaxLength = 2;
			// Unlike the opaque header fields in this set, this one carries the
			// NumberOfRepresentations special type.
			SpecialType = eSpecial.NumberOfRepresentations;
		}

		public NumberofFingerRepresentations(byte[] data, ulong index)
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
			var assertion = string.Format("{0}: Value Within Range", ISO_IEC_19794_2.GetFormattedAssertion(5));
			// A count of 0 fails the lower bound, and 353 fails the upper one.
			return AssertTest.InclusiveRange(eLevel.FieldLevel, assertion, Data, 1u, 352u, false);
		}
	}
}
