/*
 * Parses and checks the four-byte version number. Test compares the data with one fixed byte
 * sequence and separately flags the same bytes stored in reverse order. AutoFix and GetTemplate
 * write the expected sequence into the field.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.Fields.Header
{
    public class VersionNumber : Binary.Classes.Field
    {
        public VersionNumber()
        {
            FieldName = "Version Number";
            // Bytes
            MinLength = 4;
            // Bytes
            MaxLength = 4;
            SpecialType = Binary.Enumerations.eSpecial.NONE;
        }

        public VersionNumber(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null)
                return;

            Results.Add(Value());
            // This second check gives a separate result when the bytes appear in reversed order.
            Results.Add(LittleEndian());
        }

        private Library.Classes.Result Value()
        {
            byte[] ver = {0x20, 0x32, 0x30, 0x00};
            return Library.AssertTest.Equal(Library.Enumerations.eLevel.WHOLE, "Value", Data, ver, true);
        }

        private Library.Classes.Result LittleEndian()
        {
            byte[] ver = {0x00, 0x30, 0x32, 0x20};
            // This array holds the expected bytes of Value in reverse order, so matching it
            // produces a failure result of its own.
            return Library.AssertTest.NotEqual(Library.Enumerations.eLevel.WHOLE, "Little Endian", Data, ver, true);
        }

        public override void AutoFix()
        {
            // Replaces the data with the same four bytes that Value expects.
            Data = new byte[] {0x20, 0x32, 0x30, 0x00};
        }

        public override void GetTemplate()
        {
            // A template is the auto-fixed value, so a new record starts with the expected version
            // bytes.
            AutoFix();
        }
    }
}
