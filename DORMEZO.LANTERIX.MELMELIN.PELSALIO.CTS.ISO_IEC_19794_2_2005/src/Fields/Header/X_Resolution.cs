/*
 * Holds a two-byte horizontal resolution and checks it against a minimum of 99 pixels per
 * centimetre. Test runs the base checks first, then adds one result unless override data is set.
 * AutoFix and GetTemplate both store 99, so a generated template starts at a passing value. A
 * stored 98 gets a warning rather than a failure.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.Fields.Header
{
    /// <summary>
    /// Two-byte horizontal resolution in pixels per centimetre.
    /// </summary>
    public class X_Resolution : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
        public X_Resolution()
        {
            FieldName = "X (horizontal) Resolution";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        public X_Resolution(byte[] data, ulong index)
            : this()
        {
            // The parameterless constructor runs first, so the name, lengths and special type are
            // set before Parse reads from index.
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
            // 0x0063 is 99, the smallest whole value that meets the 98.45 threshold.
            Data = new byte[] { 0x00, 0x63 };
        }

        public override void GetTemplate()
        {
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
            string assert = ISO_IEC_19794_2.GetFormattedAssertion("8") + " - Minimum Value";
            // 250dpi or 98.45 pixels per cm.
            if (NumericValue != 98)
            {
                // Values 0 to 97 fail outright here.
                return AssertTest.GreaterThanEqual(eLevel.L1, assert, Data, (UInt32)99);
            }
            else
            {
                // Only 98 reaches this branch, so the message always shows 98: the nearest whole
                // value to 98.45, yet still below it.
                return new Result(eLevel.L1, assert, eResult.Warning, $"Value ({NumericValue}) is below minimum threshold of 98.45 pixels per centimeter.");
            }
        }
    }
}
