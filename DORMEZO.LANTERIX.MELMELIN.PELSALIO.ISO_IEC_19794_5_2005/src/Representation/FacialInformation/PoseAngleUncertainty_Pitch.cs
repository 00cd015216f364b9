namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Representation.FacialInformation
{
    using Binary.Enumerations;
    using Library;
    using Library.Classes;
    using Library.Enumerations;

    /// <summary>
    /// Class PoseAngleUncertainty_Pitch.
    /// </summary>
    public class PoseAngleUncertainty_Pitch : Binary.Classes.Field
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PoseAngleUncertainty_Pitch"/> class.
        /// </summary>
        public PoseAngleUncertainty_Pitch()
        {
            // Same layout and checks as the roll uncertainty field, but with field number 16.
            FieldName = "Pose Angle Uncertainty - Pitch";
            FieldNumber = 16;
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Opaque;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PoseAngleUncertainty_Pitch"/> class.
        /// </summary>
        /// <param name="data">The parsed data bytes.</param>
        /// <param name="index">The parse index.</param>
        public PoseAngleUncertainty_Pitch(byte[] data, uint index) : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// Tests this instance.
        /// </summary>
        public override void Test()
        {
            // With override data present, only the base test results are kept.
            base.Test();

            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        /// <summary>
        /// Asserts that the field has a correct value.
        /// </summary>
        /// <returns>Result.</returns>
        public Result Value()
        {
            // Zero gets a dedicated failure message. Any other value must fall within the
            // inclusive range 1 to 181.
            if (NumericValue == 0)
                return new Result(eLevel.Value, "Value", eResult.Fail, "Uncertainty is unspecified.");

            return AssertTest.InclusiveRange(eLevel.Value, "Value", Data, 1u, 181u, false);
        }
    }
}
