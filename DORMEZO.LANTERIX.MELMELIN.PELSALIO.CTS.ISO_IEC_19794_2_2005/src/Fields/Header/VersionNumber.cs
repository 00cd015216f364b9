/*
 * Describes the four-byte version number of the record header. It shows the bytes as ASCII text,
 * checks them against a fixed byte sequence and can write that sequence back.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.Fields.Header
{
    public class VersionNumber : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
        public VersionNumber()
        {
            FieldName = "Version Number";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.None;
        }

        public VersionNumber(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                return (AsciiLib.ToString(Data));
            }
        }

        public override void AutoFix()
        {
            // AutoFix writes the same bytes that Value compares against, and GetTemplate calls it
            // so a new template carries them.
            Data = new byte[] { 0x20, 0x32, 0x30, 0x00 };
        }

        public override void GetTemplate()
        {
            AutoFix();
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            // Both checks run, so bytes stored in reverse order fail twice: once in Value and once
            // in LittleEndian.
            Results.Add(Value());
            Results.Add(LittleEndian());
        }

        private Result LittleEndian()
        {
            string assert = ISO_IEC_19794_2.GetFormattedAssertion("2.2") + " - Value is not Little Endian";
            // The compare array is the expected sequence reversed.
            byte[] compare = new byte[] { 0x00, 0x30, 0x32, 0x20 };
            return AssertTest.NotEqual(eLevel.L1, assert, Data, compare, true);
        }

        private Result Value()
        {
            string assert = ISO_IEC_19794_2.GetFormattedAssertion("2.1") + " - Value is Big Endian";
            byte[] compare = new byte[] { 0x20, 0x32, 0x30, 0x00 };
            return (AssertTest.Equal(eLevel.L1, assert, Data, compare, true));
        }
    }
}
