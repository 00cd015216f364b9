using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Header
{
    /// <summary>
    /// 7.1
    /// Fixed length field 4 octets in size denoting the number of bytes in the
    /// 6-06-03 record beginning with the Format Identifier and ending at the last byte of image data. Record
    /// length is expressed as a 32-bit integer.
    /// </summary>
    public class RecordLength : Field
    {
        public RecordLength()
        {
            FieldName = "Record Length";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.RecordLength;
        }

        /// <summary>
        /// Parse reads four octets at index, after this() has set both bounds to four.
        /// </summary>
        public RecordLength(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// An override skips the minimum check, but the base checks still run.
        /// </summary>
        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        Result Value()
        {
            // Any record shorter than 69 bytes fails.
            return AssertTest.GreaterThanEqual(eLevel.L1, "Value", Data, 69u);
        }
    }
}
