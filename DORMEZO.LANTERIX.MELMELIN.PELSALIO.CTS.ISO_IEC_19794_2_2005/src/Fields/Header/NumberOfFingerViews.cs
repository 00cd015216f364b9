/*
 * Describes the one-byte count of finger views in the record header, tagged as the number of
 * representations. It has a range check of 0 to 176 and a default value of 1.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.Fields.Header
{
    public class NumberOfFingerViews : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
        public NumberOfFingerViews()
        {
            FieldName = "Number of Finger Views";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.NumberOfRepresentations;
        }

        public NumberOfFingerViews(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                string s = NumericValue == 1 ? string.Empty : "s";
                return ($"{NumericValue} finger view{s}.");
            }
        }

        public override void AutoFix()
        {
            // AutoFix resets the count to a single view, and GetTemplate reuses it for a new
            // template.
            Data = new byte[] { 0x01 };
        }

        public override void GetTemplate()
        {
            AutoFix();
        }

        public override void Test()
        {
            base.Test();
            // With OverrideData set, the range check is skipped.
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        private Result Value()
        {
            string assert = ISO_IEC_19794_2.GetFormattedAssertion("10") + " - Value Within Range";
            // Zero passes because the lower bound is 0, while 177 through 255 fail.
            return (AssertTest.InclusiveRange(eLevel.L1, assert, Data, (UInt32)0, (UInt32)176, true));
        }
    }
}
