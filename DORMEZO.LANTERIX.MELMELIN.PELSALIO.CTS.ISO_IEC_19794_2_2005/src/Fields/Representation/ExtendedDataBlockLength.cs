/*
 * Describes the two-byte length of the extended data block in a finger representation. It is
 * rendered as a byte count and tagged with the ExtendedDataAreaLength special type.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.Fields.Representation
{
    public class ExtendedDataBlockLength : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
        public ExtendedDataBlockLength()
        {
            FieldName = "Extended Data Block Length";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.ExtendedDataAreaLength;
        }

        public ExtendedDataBlockLength(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                string s = NumericValue == 1 ? string.Empty : "s";
                return ($"{NumericValue} byte{s}.");
            }
        }

        public override void Test()
        {
            base.Test();
            // Setting OverrideData skips this length check.
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        private Result Value()
        {
            string assert = ISO_IEC_19794_2.GetFormattedAssertion("24.1") + " - Value Within Range";
            // A zero length means no extended data block is present and yields a message instead
            // of a pass or fail. Any other value must be at least 4, so 1 to 3 fail and 4 passes.
            if (NumericValue != 0)
            {
                return (AssertTest.GreaterThanEqual(eLevel.L1, assert, Data, (UInt32)4));
            }
            else
            {
                return (new Result(eLevel.L1, assert, eResult.Message, "No Extended Data Block Specified"));
            }
        }
    }
}
