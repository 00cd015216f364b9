/*
 * Handles the 1-byte roll uncertainty of a facial image, where 0 means not specified.
 * DataValueContext prints the raw number or a "not specified" text. Test adds one level-1 result
 * under check 35: a Message when the value is 0, otherwise an inclusive check that the value lies
 * in 1–181.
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
    /// Pose Angle Uncertainty - Roll - An integer indicating a range of roll pose angle from the true pose angle.
    /// </summary>
    public class PoseAngleUncertainty_Roll : Field
    {
        public PoseAngleUncertainty_Roll()
        {
            FieldName = "Pose Angle Uncertainty - Roll";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public PoseAngleUncertainty_Roll(byte[] data, UInt64 index) : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                // The value is printed as stored; nothing converts it to degrees.
                if (NumericValue != 0)
                {
                    return $"Pose Angle Uncertainty - Roll: {NumericValue}";
                }
                return "Pose Angle Uncertainty - Roll not specified.";
            }
        }

        public override void Test()
        {
            base.Test();

            // If OverrideData is set, the method returns after the base checks and check 35 is not
            // added.
            if (OverrideData != null)
            {
                return;
            }

            Results.Add(Value());
        }

        // 35: The value shall be 0 or 1 – 181. 0 indicates that this subfield is not specified.
        private Result Value()
        {
            var assertion = ISO_IEC_19794_5.GetFormattedAssertion("35") + " - Value is Within Allowed Range";

            // Zero has to bypass the range check: it is allowed as "unspecified" but is below the
            // lower bound of 1. For example, 1 and 181 pass, while 182 fails.
            if (NumericValue != 0)
            {
                return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, (uint)1, (uint)181);
            }
            else
            {
                // For 0 the result is a Message rather than Ok or Error.
                return new Result(eLevel.L1, assertion, eResult.Message, $"Uncertainty is unspecified.");
            }
        }
    }
}
