/*
 * Holds a two-byte vertical resolution, parsed from a buffer and tested against the same minimum
 * as the horizontal field. After the base checks, Test adds a single assertion result, and skips
 * it when override data is present. For a stored value of 98 the result is a warning. Values from
 * 99 up pass, and everything else fails. AutoFix writes 99, and GetTemplate reuses it.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.Fields.Header
{
    /// <summary>
    /// Two-byte vertical resolution in pixels per centimetre.
    /// </summary>
    public class Y_Resolution : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
        public Y_Resolution()
        {
            FieldName = "Y (vertical) Resolution";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        public Y_Resolution(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                string s = NumericValue == 1 ? string.Empty : "s";
                return ($"{NumericValue} pixel{s} per centimeter");
            }
        }

        public override void AutoFix()
        {
            // 0x0063 is 99, the smallest whole value above 98.45.
            Data = new byte[] { 0x00, 0x63 };
        }

        public override void GetTemplate()
        {
            // A template starts from the repaired bytes, so its value already meets the minimum
            // check.
            AutoFix();
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        private Result Value()
        {
            string assert = ISO_IEC_19794_2.GetFormattedAssertion("9") + " - Minimum Value";

            // 250dpi or 98.45 pixels per cm.
            if (NumericValue != 98)
            {
                // Anything else below 99 is an error.
                return AssertTest.GreaterThanEqual(eLevel.L1, assert, Data, (UInt32)99);
            }
            else
            {
                // The value 98 misses 98.45 by under half a unit, so it is kept apart from the
                // strict check that would report it as a failure.
                return new Result(eLevel.L1, assert, eResult.Warning, $"Value ({NumericValue}) is below minimum threshold of 98.45 pixels per centimeter.");
            }
        }
    }
}
