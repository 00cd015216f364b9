/*
 * Describes the four-byte total record length in the header, tagged as RecordLength. It is
 * rendered as a byte count and checked to be at least 24.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.Fields.Header
{
    public class RecordLength : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
        public RecordLength()
        {
            FieldName = "Record Length";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.RecordLength;
        }

        public RecordLength(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                string s = NumericValue == 1 ? string.Empty : "s";
                // Only a value of 1 reads singular; 0 and all other values get the plural.
                return ($"{NumericValue} byte{s}.");
            }
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        private Result Value()
        {
            string assert = ISO_IEC_19794_2.GetFormattedAssertion("3") + " - Value within Range";
            // The upper bound UInt32.MaxValue is the largest four-byte value, so in effect only
            // values below 24 fail.
            return AssertTest.InclusiveRange(eLevel.L1, assert, Data, (UInt32)24, UInt32.MaxValue, true);
        }
    }
}
