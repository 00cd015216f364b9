/*
 * A two-byte header field carrying the record length; it is tested here to lie between 0x1A and
 * 0x626 (26 to 1574) inclusive, and the record compares it with the length computed from its
 * representations.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ANSI_INCITS_378_2004.Fields.Header
{
    public class RecordLength : Field
    {
        public RecordLength()
        {
            FieldName = "Record Length";
            MinLength = 2; MaxLength = 2;
            // The RECORD_LENGTH special type is how the record locates this field through
            // GetFirstFieldBySpecial.
            SpecialType = eSpecial.RECORD_LENGTH;
        }

        public RecordLength(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null) return;

            Results.Add(Value());
        }

        private Library.Classes.Result Value()
        {
            return AssertTest.InclusiveRange(eLevel.Packet, "Assertions 3.1 & 3.2: Value", Data, 0x1Au, 0x626u, true);
        }

        public override void GetTemplate()
        {
            // GetTemplate reuses AutoFix, so both write the same fixed bytes.
            AutoFix();
        }

        public override void AutoFix()
        {
            Data = new byte[] { 0x00, 0x36 };
        }
    }
}
