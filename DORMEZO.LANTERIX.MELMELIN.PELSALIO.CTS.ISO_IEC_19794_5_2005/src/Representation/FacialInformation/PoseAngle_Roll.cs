/*
 * Decodes the 1-byte roll pose angle. RollAngle turns the stored code into degrees in steps of
 * two. DataValueContext describes the tilt toward the left or right shoulder from that angle. Test
 * adds one level-1 range check of 0–180 under check 26 unless OverrideData is set. Code 0 means
 * not specified and maps to no angle.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using eLevel = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation.FacialInformation
{
    /// <summary>
    /// Pose Angle - Roll (1 byte) - An integer specifying the pose angle in (left shoulder to right shoulder) direction.
    /// </summary>
    public class PoseAngle_Roll : Field
    {
        public PoseAngle_Roll()
        {
            FieldName = "Pose Angle - Roll";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public PoseAngle_Roll(byte[] data, UInt64 index) : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                if (NumericValue == 0)
                {
                    return "Pose Angle - Roll not specified.";
                }

                // A null angle at this point can only come from a code above 180, because 0 was
                // handled just before.
                var angle = RollAngle;
                if (!angle.HasValue)
                {
                    return $"Invalid Pose Angle - Roll encoding: {NumericValue}";
                }

                // Negative angles, from codes 91–180, read as a tilt toward the left shoulder.
                // Positive angles, from codes 2–90, read as toward the right shoulder. Code 1
                // gives exactly 0° and reads as frontal.
                var direction = angle.Value < 0 ? " (tilted toward left shoulder)" : (angle.Value > 0 ? " (tilted toward right shoulder)" : " (frontal)");
                return $"Pose Angle - Roll: {angle.Value}°{direction}";
            }
        }

        public int? RollAngle
        {
            get
            {
                if (NumericValue == 0)
                    return null;

                // Worked values: code 1 is 0°, code 90 is 2 × 89 = 178°, code 91 is 2 × (91 − 181)
                // = −180°, and code 180 is −2°. Together the codes cover −180° to 178° in 2°
                // steps, with each angle appearing once.
                if (NumericValue >= 1 && NumericValue <= 90)
                {
                    // Values 1-90: Logical angle = 2 * (Encoded - 1)
                    return 2 * ((int)NumericValue - 1);
                }
                else if (NumericValue >= 91 && NumericValue <= 180)
                {
                    // Values 91-180: Logical angle = 2 * (Encoded - 181)
                    return 2 * ((int)NumericValue - 181);
                }

                // Only codes above 180 land here; check 26 fails the same codes.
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

            // Skipped when OverrideData is set, leaving only the base results.
            Results.Add(Value());
        }

        /// <summary>
        /// 26: The value shall be 0 – 180.
        /// </summary>
        private Result Value()
        {
            var assertion = ISO_IEC_19794_5.GetFormattedAssertion("26") + " - Value is Within Allowed Range";
            // The bounds match the decodable codes 1–180 plus 0 for not specified.
            return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, (uint)0, (uint)180);
        }
    }
}
