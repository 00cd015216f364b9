using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using eLevel = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel;
using eResult = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Header
{
    /// <summary>
    /// Length of Record (4 bytes) - Length of the complete FAC Record in bytes including not only the header of the record but the data of all facial images. 
    /// </summary>
    public class LengthOfRecord : Field
    {
        public LengthOfRecord()
        {
            FieldName = "Length of Record";
            MinLength = 4;
            MaxLength = 4;
            // Unlike the identifier fields, this one is marked NONE rather than BINARY.
            SpecialType = eSpecial.RecordLength;
        }

        public LengthOfRecord(byte[] data, UInt64 index) : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                // Only a value of exactly 1 uses the singular "byte". Zero and larger values are
                // pluralised.
                string s = NumericValue == 1 ? string.Empty : "s";
                return $"{NumericValue} byte{s}.";
            }
        }

        /// <summary>
        /// 5: The value of length of record shall be 57 or more.
        /// </summary>
        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
            {
                return;
            }

            Results.Add(Value());
        }

        private Result Value()
        {
            var assertion = ISO_IEC_19794_5.GetFormattedAssertion("5") + " - Level 1 Test of Value Within Range";
            // The upper bound is uint.MaxValue, so any 4-byte value of 57 or more passes. Only
            // values from 0 to 56 fail.
            return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, (uint)57, uint.MaxValue);
        }
    }
}
