using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_381_2004.Fields.Header
{
    /// <summary>
    /// Field 3: Record Length
    /// Version Number: ANSI/INCITS 381-2004
    /// </summary>
    public class RecordLength : Field
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public RecordLength()
        {
            // Name of the Field
            FieldName = "Record Length";

            // Minimum Length
            MinLength = 6u;

            // Maximum Length
            MaxLength = 6u;

            // Special Type
            SpecialType = eSpecial.RecordLength;
        }

        /// <summary>
        /// Constructor that seeds with data
        /// </summary>
        /// <param name="data">Byte array containing a buffer of data</param>
        /// <param name="index">Zero based index where Field resides within the buffer</param>
        public RecordLength(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null) { }

            else
            {
                Results.Add(Value());
                Results.Add(MaxValue());
            }
        }

        private Result Value()
        {
            long value;
            ByteUtilities.LongValue(Data, out value);
            return AssertTest.GreaterThanEqual(eLevel.L1, "Assertion 3: Value GTE Minimum", value, 51u);
            
        }

        private Result MaxValue()
        {
            long value;
            ByteUtilities.LongValue(Data, out value);
            return AssertTest.LessThanEqual(eLevel.L1, "Assertion 3.1: Value LTE Maximum", value, 281474976710655);
        }
    }
}
