/*
 * Holds a single-byte quality score for one minutia, parsed from a buffer and checked to lie
 * between 0 and 100. Test runs the base checks and then adds one range result.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.Fields.Representation
{
    /// <summary>
    /// One-byte minutia quality value.
    /// </summary>
    public class Minutia_Quality : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
        public Minutia_Quality()
        {
            FieldName = "Minutia Quality";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public Minutia_Quality(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                return ($"Minutia Quality: {NumericValue}.");
            }
        }

        public override void Test()
        {
            base.Test();
            // With override data set, only the base checks contribute results.
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        private Result Value()
        {
            // Both ends are inclusive, so 0 and 100 pass. The raw Data bytes, not NumericValue,
            // are handed to the range check.
            string assert = ISO_IEC_19794_2.GetFormattedAssertion("23") + " - Value Within Range";
            // A byte can hold up to 255, so values 101 to 255 fail this check.
            return (AssertTest.InclusiveRange(eLevel.L1, assert, Data, (UInt32)0, (UInt32)100));
        }
    }
}
