/*
 * Describes a one-byte count of quality blocks. Unless an override is set, Test adds one opaque
 * result for it instead of comparing its value.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation
{
	public class QualityBlockCount : Field
	{
		public QualityBlockCount()
		{
			FieldName = "Quality Block Count";
			MinLength = 1;
			MaxLength = 1;
			SpecialType = Binary.Enumerations.eSpecial.None;
		}

		public QualityBlockCount(Byte[] data, UInt64 index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override String DataValueContext
		{
			get
			{
				String s = NumericValue == 1 ? String.Empty : "s";
				// The singular form is used only for a count of exactly 1, so 0 reads "0 quality
				// blocks."
				return $"{NumericValue} quality block{s}.";
			}
		}

		public override void Test()
		{
			base.Test();

			if (OverrideData != null)
				return;

			Results.Add(Value());
		}

		public static Result Value()
		{
			// The result is built from the level and label alone and Data is never read, which is
			// why this method can be static.
			return AssertTest.Opaque(eLevel.L1, "Value");
		}
	}
}
