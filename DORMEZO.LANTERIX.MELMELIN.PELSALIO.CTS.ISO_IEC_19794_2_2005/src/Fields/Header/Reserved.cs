/*
 * Describes the one-byte reserved field of the record header. It shows the value with a note that
 * it must be 0 and checks that it equals 0.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.Fields.Header
{
    public class Reserved : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
        public Reserved()
        {
            FieldName = "Reserved";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public Reserved(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                return ($"Reserved Value: {NumericValue}.")
                        + Environment.NewLine + Environment.NewLine
                        + ("Reserved field must be set to 0.");
            }
        }

        public override void Test()
        {
            base.Test();
            // When OverrideData is set, the zero check is skipped and only the base checks run.
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        private Result Value()
        {
            string assert = ISO_IEC_19794_2.GetFormattedAssertion("11") + " - Reserved is 0";
            // Any nonzero byte, such as 1, fails this check.
            return (AssertTest.Equal(eLevel.L1, assert, Data, (UInt32)0));
        }
    }
}
