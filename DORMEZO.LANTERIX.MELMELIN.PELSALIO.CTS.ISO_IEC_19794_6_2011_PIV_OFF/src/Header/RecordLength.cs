/*
 * Describes and checks the four-byte header field holding the record length. Its value is shown as
 * a byte count, and Test asserts at level L1 that it is at least 69, unless OverrideData is set.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Header
{
    public class RecordLength : Field
    {
        public RecordLength()
        {
            FieldName = "Record Length";
            MinLength = 4;
            MaxLength = 4;
            // The field is tagged eSpecial.RecordLength rather than eSpecial.None.
            SpecialType = eSpecial.RecordLength;
        }

        public RecordLength(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data: data, index: index);
        }

        /// <summary>
        /// Example: 1 reads "1 byte." and 70 reads "70 bytes."
        /// </summary>
        public override string DataValueContext => $"{NumericValue} byte{(NumericValue == 1 ? string.Empty : "s")}.";

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
            {
                return;
            }

            Results.Add(item: Value());
        }

        /// <summary>
        /// 69 itself passes, because the comparison is greater-than-or-equal.
        /// </summary>
        private Result Value()
        {
            return AssertTest.GreaterThanEqual(
                eLevel.L1,
                "Value",
                Data,
                69u);
        }
    }
} // End of namespace
