/*
 * Models the 4-byte version field of the header, whose expected content is the ASCII characters
 * 010 followed by a zero byte. Parsing fills Data from a buffer at an offset. AutoFix and
 * GetTemplate both overwrite Data with the expected bytes. Test adds two level-1 results: an exact
 * match against the expected bytes (check 3) and a mismatch against the same bytes in reversed
 * order (check 4).
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using eLevel = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Header
{
    /// <summary>
    /// VersionNumber (4 bytes) - Indicates the version of messaging requirements which complies with the biometric format type identified in FormatIdentifier
    /// </summary>
    public class VersionNumber : Field
    {
        public VersionNumber()
        {
            FieldName = "Version Number";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.None;
        }

        public VersionNumber(byte[] data, UInt64 index) : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            // Shows the raw bytes as ASCII text rather than as a number.
            get { return AsciiLib.ToString(Data); }
        }

        /// <summary>
        /// make it be "010" (30 31 30 00)
        /// </summary>
        public override void AutoFix()
        {
            Data = new byte[] { 0x30, 0x31, 0x30, 0 };
        }

        /// <summary>
        /// value: “010”
        /// </summary>
        public override void GetTemplate()
        {
            // A template holds the same bytes as a repaired field, so a new field and a fixed
            // field cannot differ.
            AutoFix();
        }

        /// <summary>
        /// 3: The value shall be “010” (30 31 30 00).
        /// 4: The value shall not be in little-endian format. 
        /// </summary>
        public override void Test()
        {
            base.Test();

            // With OverrideData set, both byte-order checks are skipped and only the base results
            // stand.
            if (OverrideData != null)
            {
                return;
            }

            Results.Add(ValueIsBigEndian());
            Results.Add(ValueIsNotLittleEndian());
        }

        private Result ValueIsBigEndian()
        {
            var assertion = ISO_IEC_19794_5.GetFormattedAssertion("3") + " - Value is Big Endian";
            var otherData = new byte[] { 0x30, 0x31, 0x30, 0 };
            return AssertTest.Equal(eLevel.L1, assertion, Data, otherData);
        }

        private Result ValueIsNotLittleEndian()
        {
            var assertion = ISO_IEC_19794_5.GetFormattedAssertion("4") + " - Value is Not Little Endian";
            // The reversed array 00 30 31 30 is the expected value with its bytes swapped end to
            // end. Only that exact content fails check 4. Any other wrong content passes here and
            // is caught by check 3 alone.
            var otherData = new byte[] { 0, 0x30, 0x31, 0x30 };
            return AssertTest.NotEqual(eLevel.L1, assertion, Data, otherData);
        }
    }
}
