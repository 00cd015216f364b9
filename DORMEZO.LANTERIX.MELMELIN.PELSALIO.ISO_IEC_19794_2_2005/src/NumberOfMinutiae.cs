/*
 * Checks a one-byte count field and fails when its value is below 1.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Enumerations = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005
{
	namespace Fields.Representation
	{
		/// <summary>
		/// This field provides the number of minutiae within a fingerview.
		/// </summary>
		public class NumberOfMinutiae : Field
		{
			public NumberOfMinutiae()
			{
				this.FieldName = "Number of Minutiae";
				this.MinLength = 1;
				this.MaxLength = 1;
				this.SpecialType = Enumerations.eSpecial.BigEndianStorage;
			}
			/// <summary>
			/// The parsed bytes become Data, and Test checks that value.
			/// </summary>
			public NumberOfMinutiae(Byte[] data, UInt64 index)
				: this()
			{
				Data = Parse(data, index);
			}

			public override void Test()
			{
				base.Test();
				// The minimum check is skipped when OverrideData is set.
				if (OverrideData != null) return;
				Results.Add(Value());
			}
			/// <summary>
			/// A record that reports zero minutiae fails at this check.
			/// </summary>
			private Result Value() { return AssertTest.GreaterThanEqual(eLevel.Fail, "Value", Data, 1u); }
		}
	}
}
