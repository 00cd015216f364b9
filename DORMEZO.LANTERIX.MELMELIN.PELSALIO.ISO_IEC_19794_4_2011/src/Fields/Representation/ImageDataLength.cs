/*
 * Reads the four-byte length of a representation's image data and checks it under assertion 23
 * against the inclusive range 0 to 4294967238.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Representation
{
    public class ImageDataLength : Binary.Classes.Field
    {
        public ImageDataLength()
        {
            FieldName = "Image Data Length";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.ConditionalOk;
        }

        public ImageDataLength(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null) return;

            Results.Add(Value());
        }

        private Result Value()
        {
            string assertion = string.Format("{0}: {1}", ISO_IEC_19794_4.GetFormattedAssertion("23"),
                TestType.WithinRange);
            // 4294967238 is uint.MaxValue (4294967295) minus 57, the same 57 that RecordLength
            // uses as its lower bound. Zero is allowed.
            return AssertTest.InclusiveRange(eLevel.Shall, assertion,
                Data, 0u,
                4294967238u, true);
        }
    }
}
