/*
 * Splits one byte into a view number in the high four bits and an impression type in the low four
 * bits. Test checks the view number's range and requires the impression type to be one of a short
 * set of allowed codes.
 */
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.Fields.Representation
{
    public class ViewNumber_ImpressionType : Binary.Classes.Field
    {
        public ViewNumber_ImpressionType()
        {
            FieldName = "View Number / Impression Type";
            // Bytes
            MinLength = 1;
            // Bytes
            MaxLength = 1;
            SpecialType = Binary.Enumerations.eSpecial.NONE;
        }

        public ViewNumber_ImpressionType(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public uint ViewNumber
        {
            // Shifting right by 4 keeps the high nibble: 0x23 gives 2.
            get { return Convert.ToUInt32((NumericValue >> 4)); }
        }

        public uint ImpressionType
        {
            // Masking with 0x0F keeps the low nibble: 0x23 gives 3.
            get { return Convert.ToUInt32((NumericValue & 0x0F)); }
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null)
                return;

            Results.Add(ViewNumber_Value());
            Results.Add(ImpressionType_Value());
        }

        private Library.Classes.Result ViewNumber_Value()
        {
            // A nibble can only hold 0 to 15, so this check reports the full range.
            return Library.AssertTest.InclusiveRange(Library.Enumerations.eLevel.WHOLE, "View Number Value",
                ViewNumber, 0u, 15u);
        }

        private Library.Classes.Result ImpressionType_Value()
        {
            // Only these five codes are allowed. A low nibble of 4 to 7 or 9 to 15 fails, for
            // example 0x25.
            uint[] imp = {0, 1, 2, 3, 8};
            return Library.AssertTest.MemberOf(Library.Enumerations.eLevel.WHOLE,
                "Impression Type Value", ImpressionType, imp);
        }
    }
}
