namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Representation
{
    using Binary.Enumerations;
    using Library;
    using Library.Classes;
    using Library.Enumerations;

    /// <summary>
    /// Class NumberOfFeaturePoints.
    /// </summary>
    public class NumberOfFeaturePoints : Binary.Classes.Field
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NumberOfFeaturePoints"/> class.
        /// </summary>
        public NumberOfFeaturePoints()
        {
            // Two-byte count of feature points. The record length calculation in the data format
            // reads this field by its number 6.
            FieldName = "Number of Feature Points";
            FieldNumber = 6;
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.Opaque;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NumberOfFeaturePoints"/> class.
        /// </summary>
        /// <param name="data">The parsed data bytes.</param>
        /// <param name="index">The parse index.</param>
        public NumberOfFeaturePoints(byte[] data, uint index) : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// Tests this instance.
        /// </summary>
        public override void Test()
        {
            // Base test results always apply. The value check below is skipped when override data
            // is present.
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
            // The value is not range-checked, so any two-byte count gives an opaque result.
            return AssertTest.Opaque(eLevel.Value, "Value", "");
        }
    }
}
