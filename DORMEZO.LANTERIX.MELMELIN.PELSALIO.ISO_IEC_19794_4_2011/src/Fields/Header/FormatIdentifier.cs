/*
 * Handles the four-byte format identifier of the header. Test compares Data with one fixed byte
 * sequence and with that sequence reversed. AutoFix and GetTemplate both overwrite Data with the
 * fixed sequence.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Header
{
    public class FormatIdentifier : Field
    {
        public FormatIdentifier()
        {
            FieldName = "Format Identifier";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = Binary.Enumerations.eSpecial.UnicodeCharacter;
        }

        public FormatIdentifier(byte[] data, ulong index)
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
            // Both results are always added after the override guard, so a byte-reversed
            // identifier fails Value as well as LittleEndian.
            Results.Add(LittleEndian());
        }

        private Result Value()
        {
            var testAssertion = string.Format("{0}: {1}", ISO_IEC_19794_4.GetFormattedAssertion("1.1"),
                TestType.ValueIsExpected);
            // These four bytes are the value AssertTest.Equal compares Data against. AutoFix
            // writes exactly the same bytes.
            var failString = new byte[] {0x46, 0x49, 0x52, 0x00};

            return AssertTest.Equal(Library.Enumerations.eLevel.Feature, testAssertion, Data, failString, true);
        }

        private Result LittleEndian()
        {
            var testAssertion = string.Format("{0}: {1}", ISO_IEC_19794_4.GetFormattedAssertion("1.2"),
                TestType.NotLittleEndian);
            // This is the same sequence as in Value, in reverse order, and it is passed to
            // NotEqual, so Data must differ from it.
            var failString = new byte[] {0x00, 0x52, 0x49, 0x46};

            return AssertTest.NotEqual(Library.Enumerations.eLevel.Feature, testAssertion, Data, failString, true);
        }

        public override void AutoFix()
        {
            // Replaces Data wholesale, whatever its previous length or content.
            Data = new byte[] {0x46, 0x49, 0x52, 0x00};
        }

        public override void GetTemplate()
        {
            // A template is simply the corrected identifier.
            AutoFix();
        }
    }
}
