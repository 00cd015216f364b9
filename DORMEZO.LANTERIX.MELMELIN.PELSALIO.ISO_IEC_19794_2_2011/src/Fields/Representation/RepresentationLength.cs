/*
 * Holds the four-byte length of one finger representation and checks that it is at least 39.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.Fields.Representation
{
	//REPRESENTATION LENGTH

	public class RepresentationLength : Field
	{
		public RepresentationLength()
		{
			FieldName = "Representation Length";
			MinLength = 4;
			MaxLength = 4;
			// Unlike the opaque fields in this set, this field is marked NumericBigEndian.
			SpecialType = eSpecial.NumericBigEndian;
		}

		public RepresentationLength(byte[] data, ulong index)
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
			var assertion = string.Format("{0}: Value Within Range", ISO_IEC_19794_2.GetFormattedAssertion(8));
			// The upper bound is uint.MaxValue, the largest four-byte value, so only lengths 0
			// through 38 fail.
			return AssertTest.InclusiveRange(eLevel.FieldLevel, assertion, Data, 39u, uint.MaxValue);
		}
	}
}
