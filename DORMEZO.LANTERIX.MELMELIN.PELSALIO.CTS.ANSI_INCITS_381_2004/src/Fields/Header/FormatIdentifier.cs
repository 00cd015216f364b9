using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_381_2004.Fields.Header
{
    /// <summary>
    /// Field 1: Format Identifier
    /// Version Number: ANSI/INCITS 381-2004
    /// </summary>
    public class FormatIdentifier : Field
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public FormatIdentifier()
        {
            // Name of the Field
            FieldName = "Format Identifier";

            // Minimum Length
            MinLength = 4u;

            // Maximum Length
            MaxLength = 4u;

            // Special Type
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Constructor that seeds with data
        /// </summary>
        /// <param name="data">Byte array containing a buffer of data</param>
        /// <param name="index">Zero based index where Field resides within the buffer</param>
        public FormatIdentifier(byte[] data, ulong index)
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
                Results.Add(LittleEndian());
            }
        }

        private Result Value()
        {
            byte[] val = { 70, 73, 82, 0 }; // F I R <NULL>

            return AssertTest.Equal(eLevel.L1, 
                                    "Assertion 1: Value is Big Endian",
                                    Data,
                                    val);
        }

        private Result LittleEndian()
        {
            byte[] val = { 0, 82, 73, 70 }; // <NULL> R I F  (backwards)
            return AssertTest.NotEqual(eLevel.L1, 
                                       "Assertion 1.1: Value is not Little Endian",
                                       Data,
                                       val);
        }

        public override void GetTemplate()
        {
            AutoFix();
        }

        public override void AutoFix()
        {
            Data = new byte[] { 70, 73, 82, 0 }; // F I R <NULL>
        }
    }
}
