/*
 * Describes the two-byte length of one extended data area. It parses the value at a given offset,
 * renders it as text and checks that it lies between 4 and 65535. ZoneQualityArea reads this
 * field's NumericValue to work out how many bytes of cell quality data follow.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas
{
    public class ExtendedDataAreaLength : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
        public ExtendedDataAreaLength()
        {
            FieldName = "Extended Data Area Length";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.ExtendedDataAreaLength;
        }

        public ExtendedDataAreaLength(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {

            get
            {
                string s = NumericValue == 1 ? string.Empty : "s";
                string verb = NumericValue == 1 ? "is" : "are";
                return ($"There {verb} {NumericValue} core point{s} present.");
            }
        }

        public override void Test()
        {
            base.Test();
            // When OverrideData is set, only the base checks run and the range check is skipped.
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        private Result Value()
        {
            // The upper bound 65535 is the largest value two bytes can hold.
            string assert = ISO_IEC_19794_2.GetFormattedAssertion("26") + " - Value Within Range";
            // Needs to be at least 4 to fit with the 2 bytes of type and length.
            return (AssertTest.InclusiveRange(eLevel.L1, assert, Data, (UInt32)4, (UInt32)65535, true));
        }
    }
}
