/*
 * Wraps the 2-byte count of facial images in the record header. The constructor that takes a
 * buffer and an offset parses the bytes into Data. DataValueContext shows the count with singular
 * or plural wording. Test adds one level-1 check that the count is between 1 and 65535.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using eLevel = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Header
{
    /// <summary>
    /// Number of Facial Images in the record.
    /// </summary>
    public class NumberOfFacialImages : Field
    {
        public NumberOfFacialImages()
        {
            FieldName = "Number of Facial Images";
            MinLength = 2;
            MaxLength = 2;
            // Tags this field as NumberOfRepresentations, where the plain header fields use None.
            SpecialType = eSpecial.NumberOfRepresentations;
        }

        public NumberOfFacialImages(byte[] data, UInt64 index) : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                string s = NumericValue == 1 ? string.Empty : "s";
                // A count of 1 gives "1 Facial Image."; any other count, including 0, gives the
                // plural, e.g. "3 Facial Images.".
                return $"{NumericValue} Facial Image{s}.";
            }
        }

        /// <summary>
        /// 8: Number of Facial Images must not be zero. M=1 is allowed.
        /// </summary>
        public override void Test()
        {
            base.Test();

            // When OverrideData is set, only the results from base.Test remain and check 8 is
            // skipped.
            if (OverrideData != null)
            {
                return;
            }

            Results.Add(Value());
        }

        private Result Value()
        {
            var assertion = ISO_IEC_19794_5.GetFormattedAssertion("8") + " - Value is Within Allowable Range";
            // The lower bound of 1 rejects a zero count; 65535 is the largest value two bytes can
            // hold.
            return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, (uint)1, (uint)65535);
        }
    }
}
