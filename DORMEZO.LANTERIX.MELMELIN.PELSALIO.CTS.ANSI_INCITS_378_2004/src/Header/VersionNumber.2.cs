/*
 * Defines a four-byte header field expected to hold a fixed byte sequence. Test compares it with
 * that sequence and its reverse at level Type1, and AutoFix and GetTemplate write the expected
 * bytes.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Header
{
    public class VersionNumber : Binary.Classes.Field
    {
        #region Constructor
        public VersionNumber()
        {
            FieldName = "Version Number";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.Dependant;
        }

        public VersionNumber(byte[] data, ulong index)
            : this()
        {

            this.Data = Parse(data, index);
        }
        #endregion

        #region Assertions
        public override void Test()
        {
            base.Test();
            if (OverrideData != null)
                return;

            // As with the format identifier, the expected bytes pass both checks, the reversed
            // bytes fail both, and any other value fails only Assertion 3.
            Results.Add(Value());
            Results.Add(NotLittleEndianValue());
        }

        /// <summary>
        /// Assertion 3: Value is Big Endian
        /// </summary>
        /// <returns></returns>
        private Result Value()
        {
            byte[] REV020 = new byte[] { 0x30, 0x32, 0x30, 0x00 }; // "020\0"
            return Library.AssertTest.Equal(eLevel.Type1, "Assertion 3: Value is Big Endian", Data, REV020);
        }

        private Result NotLittleEndianValue()
        {
            // The array holds the expected four bytes in reverse order.
            byte[] FMR = new byte[] { 0x00, 0x30, 0x32, 0x30 };
            return Library.AssertTest.NotEqual(eLevel.Type1, "Value is not Little Endian", Data, FMR);
        }

        /// <summary>
        /// The template is filled with the expected bytes, so it passes both version checks.
        /// </summary>
        public override void GetTemplate()
        {
            AutoFix();
        }

        public override void AutoFix()
        {
            Data = new byte[] { 0x30, 0x32, 0x30, 0x00 }; // "020\0"
        }
        #endregion
    }
}
