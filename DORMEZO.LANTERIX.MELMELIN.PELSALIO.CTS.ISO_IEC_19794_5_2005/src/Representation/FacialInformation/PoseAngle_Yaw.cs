/*
 * Decodes the 1-byte yaw pose angle. YawAngle maps the stored code to degrees in 2° steps.
 * DataValueContext labels the result as looking left, looking right or frontal. Test adds one
 * level-1 range check of 0–180 under check 24 unless OverrideData is set. Code 0 means not
 * specified and yields no angle.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using eLevel = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation.FacialInformation
{
    /// <summary>
    /// Pose Angle - Yaw (1 byte)- An integer specifying the pose angle in right and left direction.
    /// </summary>
    public class PoseAngle_Yaw : Field
    {
        public PoseAngle_Yaw()
        {
            FieldName = "Pose Angle - Yaw";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public PoseAngle_Yaw(byte[] data, UInt64 index) : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                if (NumericValue == 0)
                {
                    return "Pose Angle - Yaw not specified.";
                }

                // The code is not 0 here, so a null from YawAngle means the code is above 180 and
                // is shown as an invalid encoding.
                var angle = YawAngle;
                if (!angle.HasValue)
                {
                    return $"Invalid Pose Angle - Yaw encoding: {NumericValue}";
                }

                // Codes 91–180 give negative angles, shown as looking right. Codes 2–90 give
                // positive angles, shown as looking left. Code 1 gives 0°, shown as frontal.
                var direction = angle.Value < 0 ? " (looking right)" : (angle.Value > 0 ? " (looking left)" : " (frontal)");
                return $"Pose Angle - Yaw: {angle.Value}°{direction}";
            }
        }

        public int? YawAngle
        {
            get
            {
                if (NumericValue == 0)
                    return null;

                // For example, code 10 gives 2 × 9 = 18° and code 170 gives 2 × (170 − 181) =
                // −22°. The first half spans 0° to 178°, the second −180° to −2°.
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

                // Codes 181–255 end here, and Value fails them as well.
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

            // Not added when OverrideData is set; only the base results are kept.
            Results.Add(Value());
        }

        /// <summary>
        /// 24: The value shall be 0 – 180.
        /// </summary>
        private Result Value()
        {
            var assertion = ISO_IEC_19794_5.GetFormattedAssertion("24") + " - Value is Within Allowed Range";
            // Accepts exactly 0 and the codes YawAngle can decode.
            return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, (uint)0, (uint)180);
        }
    }
}
