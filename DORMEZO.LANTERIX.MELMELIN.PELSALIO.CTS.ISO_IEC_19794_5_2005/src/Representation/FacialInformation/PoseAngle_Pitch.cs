/*
 * Decodes the 1-byte pitch pose angle. PitchAngle maps the stored code to degrees in steps of two.
 * DataValueContext builds its text from that angle with an up or down label. Test records a
 * level-1 range check of 0–180 under check 25 unless OverrideData is set. Code 0 means not
 * specified and has no angle.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using eLevel = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation.FacialInformation
{
    /// <summary>
    /// Pose Angle - Pitch (1 byte) - An integer specifying the pose angle in upward and downward direction.
    /// </summary>
    public class PoseAngle_Pitch : Field
    {
        public PoseAngle_Pitch()
        {
            FieldName = "Pose Angle - Pitch";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public PoseAngle_Pitch(byte[] data, UInt64 index) : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                if (NumericValue == 0)
                {
                    return "Pose Angle - Pitch not specified.";
                }

                // Codes above 180 give null here, so they are shown as an invalid encoding rather
                // than as an angle.
                var angle = PitchAngle;
                if (!angle.HasValue)
                {
                    return $"Invalid Pose Angle - Pitch encoding: {NumericValue}";
                }

                // Codes 91–180 give negative angles, labelled looking up. Codes 2–90 give positive
                // angles, labelled looking down. Code 1 gives 0° and is labelled frontal.
                var direction = angle.Value < 0 ? " (looking up)" : (angle.Value > 0 ? " (looking down)" : " (frontal)");
                return $"Pose Angle - Pitch: {angle.Value}°{direction}";
            }
        }

        public int? PitchAngle
        {
            get
            {
                if (NumericValue == 0)
                    return null; // Not specified

                // Codes 1–90 give 0° to 178° (code 46 gives 90°). Codes 91–180 give −180° to −2°
                // (code 91 gives −180°, code 180 gives −2°). The two halves never overlap.
                if (NumericValue >= 1 && NumericValue <= 90)
                {
                    // Logical angle = 2 * (Encoded - 1)
                    return 2 * ((int)NumericValue - 1);
                }
                else if (NumericValue >= 91 && NumericValue <= 180)
                {
                    // Logical angle = 2 * (Encoded - 181)
                    return 2 * ((int)NumericValue - 181);
                }

                // Reached only for codes above 180, which Value also fails.
                return null; // Invalid value
            }
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
            {
                return;
            }

            Results.Add(Value());
        }

        private Result Value()
        {
            var assertion = ISO_IEC_19794_5.GetFormattedAssertion("25") + " - Value is Within Allowed Range";
            // Allows exactly the codes PitchAngle can decode, plus 0 for not specified.
            return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, (uint)0, (uint)180);
        }
    }
}
