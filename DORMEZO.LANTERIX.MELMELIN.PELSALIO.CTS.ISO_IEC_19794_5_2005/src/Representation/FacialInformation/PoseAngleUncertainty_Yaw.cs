/*
 * Handles the 1-byte yaw uncertainty of a facial image, where 0 means not specified.
 * DataValueContext shows the stored number or a "not specified" text. Test adds one level-1 result
 * under check 33: a Message for 0, otherwise an inclusive range check of 1–181.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using eLevel = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel;
using eResult = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation.FacialInformation
{
    /// <summary>
    /// Pose Angle Uncertainty - Yaw (1 byte) - An integer indicating a range of yaw pose angle from the true pose angle.
    /// </summary>
    public class PoseAngleUncertainty_Yaw : Field
    {
        public PoseAngleUncertainty_Yaw()
        {
            FieldName = "Pose Angle Uncertainty - Yaw";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public PoseAngleUncertainty_Yaw(byte[] data, UInt64 index) : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                // The number is shown without any conversion into an angle.
                if (NumericValue != 0)
                {
                    return $"Pose Angle Uncertainty - Yaw: {NumericValue}";
                }
                return "Pose Angle Uncertainty - Yaw not specified.";
            }
        }

        public override void Test()
        {
            base.Test();

            // With OverrideData set, check 33 is skipped and only the base results remain.
            if (OverrideData != null)
            {
                return;
            }

            Results.Add(Value());
        }

        // 33: The value shall be 0 or 1 – 181. 0 indicates that this subfield is not specified.
        private Result Value()
        {
            var assertion = ISO_IEC_19794_5.GetFormattedAssertion("33") + " - Value is Within Allowed Range";

            // Zero is handled apart from the range check because it means "unspecified" yet lies
            // below 1. Without this branch, every unspecified uncertainty would fail. For example,
            // 90 passes and 255 fails.
            if (NumericValue != 0)
            {
                return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, (uint)1, (uint)181);
            }
            else
            {
                // The unspecified case gives a Message result, neither Ok nor Error.
                return new Result(eLevel.L1, assertion, eResult.Message, $"Uncertainty is unspecified.");
            }
        }
    }
}
