using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using eLevel = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Header
{
    /// <summary>
    /// FormatIdentifier (4 bytes) - Indicates the biometric format type and the version of messaging requirements, which complies to this standard.
    /// </summary>
    public class FormatIdentifier : Field
    {
        public FormatIdentifier()
        {
            FieldName = "Format Identifier";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.None;
        }

        public FormatIdentifier(byte[] data, UInt64 index) : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            // The bytes are shown as ASCII text. How the trailing NUL is rendered depends on
            // AsciiLib.
            get { return AsciiLib.ToString(Data); }
        }

        /// <summary>
        /// make it be "FAC" (46 41 43 00) 
        /// </summary>
        public override void AutoFix()
        {
            // Three ASCII characters followed by a NUL terminator make up the 4-byte field.
            // GetTemplate reuses this value.
            Data = new byte[] { 0x46, 0x41, 0x43, 0 };
        }

        /// <summary>
        /// value: “FAC”
        /// </summary>
        public override void GetTemplate()
        {
            AutoFix();
        }

        /// <summary>
        /// 1: The value shall be “FAC” (46 41 43 00). 
        /// 2: The value shall not be in little-endian format (COMMENTARY) 
        /// </summary>
        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
            {
                return;
            }

            Results.Add(IsValueBigEndian());
            Results.Add(ValueIsNotLittleEndian());
        }

        private Result IsValueBigEndian()
        {
            var assertion = ISO_IEC_19794_5.GetFormattedAssertion("1") + " - Value is Big Endian";
            var otherData = new byte[] { 0x46, 0x41, 0x43, 0 };
            // An exact byte match in this order is the big-endian form required by assertion 1.
            return AssertTest.Equal(eLevel.L1, assertion, Data, otherData);
        }

        private Result ValueIsNotLittleEndian()
        {
            var assertion = ISO_IEC_19794_5.GetFormattedAssertion("2") + " - Value is Not Little Endian";
            var otherData = new byte[] { 0, 0x43, 0x41, 0x46 };
            // This catches the same bytes in reversed order. Such data already fails the Equal
            // check above, but it is reported separately under assertion 2.
            return AssertTest.NotEqual(eLevel.L1, assertion, Data, otherData);
        }
    }
}
