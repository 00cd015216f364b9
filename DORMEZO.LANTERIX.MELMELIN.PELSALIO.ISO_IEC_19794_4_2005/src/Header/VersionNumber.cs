/*
 * Checks a fixed four-byte header field against one expected byte sequence and against that
 * sequence reversed. AutoFix can overwrite the field with the expected bytes. Test adds the
 * exact-match result first and the reversed-order result second. GetTemplate calls AutoFix, so a
 * new template holds exactly the bytes that Value expects.
 */
using System;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Exceptions;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2005.Fields.Header
{
    public class VersionNumber : Field
    {
        // Initialization
        public VersionNumber()
        {
            this.FieldName = "Version Number";
            // The field is fixed at four bytes, the same length as both comparison arrays below.
            this.MinLength = 4;
            this.MaxLength = 4;
            this.SpecialType = eSpecial.None;
        }

        public VersionNumber(byte[] data, ulong index) : this()
        {
            this.Data = Parse(data, index);
        }

        // Functional methods
        public override void Test()
        {
            base.Test();

            // With OverrideData set, neither byte comparison runs. Only the base checks apply.
            if (OverrideData != null) return;

            this.Results.Add(Value());
            this.Results.Add(LittleEndian());
        }        

        // Tests
        Result Value()
        {
            // The check passes only when all four data bytes match this array in order.
            byte[] known = { (byte)0x30, (byte)0x31, (byte)0x30, (byte)0x00 };
            return AssertTest.Equal(eLevel.ERROR, "Value", this.Data, known);
        }

        Result LittleEndian()
        {
            // This array is the expected array in reverse order. Data read in reversed order fails
            // both checks, and the Little Endian result names byte order as the cause.
            byte[] littleEndianValue = { (byte)0x00, (byte)0x30, (byte)0x31, (byte)0x30 };
            return AssertTest.NotEqual(eLevel.ERROR, "Little Endian", this.Data, littleEndianValue);
        }

        // AutoFixers
        public override void AutoFix()
        {
            // These bytes are identical to Value's expected array. After AutoFix, Data matches it
            // and no longer equals the reversed sequence.
            byte[] knownLittleEndian = { (byte)0x30, (byte)0x31, (byte)0x30, (byte)0x00 };
            this.Data = knownLittleEndian;
        }
        // Templates
        public override void GetTemplate()
        {
            // A template gets its bytes from AutoFix, so the template value and the fixed value
            // stay the same.
            AutoFix();
        }
    }
}
