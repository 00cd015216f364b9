namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Representation.FacialInformation
{
    using Binary.Enumerations;
    using Library;
    using Library.Classes;
    using Library.Enumerations;

    /// <summary>
    /// Class PoseAngleUncertainty_Roll.
    /// </summary>
    public class PoseAngleUncertainty_Roll : Binary.Classes.Field
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PoseAngleUncertainty_Roll"/> class.
        /// </summary>
        public PoseAngleUncertainty_Roll()
        {
            // Single-byte field whose zero value gets its own failure message in Value rather than
            // a generic range failure.
            FieldName = "Pose Angle Uncertainty - Roll";
            FieldNumber = 17;
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Opaque;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PoseAngleUncertainty_Roll"/> class.
        /// </summary>
        /// <param name="data">The parsed data bytes.</param>
        /// <param name="index">The parse index.</param>
        public PoseAngleUncertainty_Roll(byte[] data, uint index) : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// Tests this instance.
        /// </summary>
        public override void Test()
        {
            // Base checks run first. When override data is set, only those base results are kept
            // and the value check is skipped.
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
            // Zero is reported before the range check so that it gets the "unspecified" message.
            // The range check below then only sees 1 to 181.
            if (NumericValue == 0)
                return new Result(eLevel.Value, "Value", eResult.Fail, "Uncertainty is unspecified.");

            return AssertTest.InclusiveRange(eLevel.Value, "Value", Data, 1u, 181u, false);
        }
    }
}
