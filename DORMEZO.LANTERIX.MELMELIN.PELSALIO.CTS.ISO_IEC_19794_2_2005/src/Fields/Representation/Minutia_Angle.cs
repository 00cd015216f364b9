/*
 * Describes the one-byte minutia angle, showing the encoded value and its estimate in degrees.
 * Every value is accepted.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.Fields.Representation
{
    public class Minutia_Angle : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
        public Minutia_Angle()
        {
            FieldName = "Minutia Angle";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public Minutia_Angle(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                // Each unit is 360/256 = 1.40625 degrees, so an encoded 64 gives 90 degrees and
                // 255 gives 358.59375.
                return $"Encoded Value: {NumericValue}"
                 + Environment.NewLine + Environment.NewLine
                 + $"Physical Estimate of the angle in degrees: {(NumericValue * (360.0 / 256.0))}"
                 + Environment.NewLine + Environment.NewLine
                 + $"({NumericValue} * 1.40625)";
            }
        }

        public override void Test()
        {
            base.Test();
            // With OverrideData set, no value result is added.
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        /// <summary>
        /// Static because the check reads no data. Opaque records that all values are allowed.
        /// </summary>
        private static Result Value()
        {
            string assert = ISO_IEC_19794_2.GetFormattedAssertion("22") + " - All Values Allowed";
            return (AssertTest.Opaque(eLevel.L1, assert));
        }
    }
}
