/*
 * Handles the 1-byte pitch uncertainty of a facial image, where 0 means not specified.
 * DataValueContext prints the stored number, or a "not specified" text for 0. Test adds one
 * level-1 result under check 34: a Message for 0, otherwise an inclusive range check of 1–181.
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
    /// Pose Angle Uncertainty - Pitch - An integer indicating a range of pitch pose angle from the true pose angle.
    /// </summary>
    public class PoseAngleUncertainty_Pitch : Field
    {
        public PoseAngleUncertainty_Pitch()
        {
            FieldName = "Pose Angle Uncertainty - Pitch";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public PoseAngleUncertainty_Pitch(byte[] data, UInt64 index) : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                // The number is shown exactly as stored, with no conversion to degrees.
                if (NumericValue != 0)
                {
                    return $"Pose Angle Uncertainty - Pitch: {NumericValue}";
                }
                return "Pose Angle Uncertainty - Pitch not specified.";
            }
        }

        public override void Test()
        {
            base.Test();

            // With OverrideData set, check 34 is not recorded and only the base results remain.
            if (OverrideData != null)
            {
                return;
            }

            Results.Add(Value());
        }

        // 34: The value shall be 0 or 1 – 181. 0 indicates that this subfield is not specified.
        private Result Value()
        {
            var assertion = ISO_IEC_19794_5.GetFormattedAssertion("34") + " - Value is Within Allowed Range";

            // Zero is split off because it is a legal "unspecified" value yet lies below the 1–181
            // range, so the range check would fail it. For example, 181 passes the range check and
            // 200 fails it.
            if (NumericValue != 0)
            {
                return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, (uint)1, (uint)181);
            }
            else
            {
                // An unspecified uncertainty is reported as a Message, not as Ok or Error.
                return new Result(eLevel.L1, assertion, eResult.Message, $"Uncertainty is unspecified.");
            }
        }
    }
}
