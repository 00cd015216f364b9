/*
 * Holds the 4-byte version field of the record header, read from a buffer at a given index, and
 * checks it against one fixed byte sequence. Test runs the base checks first, then stops if
 * OverrideData is set; otherwise it adds an exact-match result and a result rejecting the same
 * bytes in reversed order. AutoFix writes the expected bytes, and GetTemplate reuses it, so a
 * fresh template carries exactly the value that Value accepts.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Header
{
    /// <summary>
    /// 7.6
    /// Fixed length field 4 octets in size. This field shall specify the version of the PIV iris template
    /// standard for this record.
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

        public VersionNumber(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            Results.Add(Value());
            // Reports the reversed byte order as a separate result, so a byte-swapped field gets
            // its own entry alongside the failing Value result.
            Results.Add(LittleEndian());
        }

        Result LittleEndian()
        {
            byte[] littleEndian = {0x00, 0x30, 0x32, 0x30};
            return AssertTest.NotEqual(eLevel.L1, "Little Endian Value", Data, littleEndian);
        }

        Result Value()
        {
            // This array is the accepted order and is the exact reverse of the one LittleEndian
            // rejects, so any Data passing this check also passes that one.
            byte[] littleEndian = {0x30, 0x32, 0x30, 0x00};
            return AssertTest.Equal(eLevel.L1, "Value", Data, littleEndian);
        }

        public override void AutoFix()
        {
            // Replaces Data with a new array holding the bytes Value expects, so a later Test
            // passes both checks unless OverrideData is set.
            var bytes = new byte[4];
            bytes[0] = 0x30;
            bytes[1] = 0x32;
            bytes[2] = 0x30;
            bytes[3] = 0x00;
            Data = bytes;
        }

        public override void GetTemplate()
        {
            AutoFix();
        }
    }
}
