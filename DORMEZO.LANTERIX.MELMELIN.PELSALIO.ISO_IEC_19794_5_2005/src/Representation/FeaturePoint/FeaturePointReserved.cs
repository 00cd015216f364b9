namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Representation.FeaturePoint
{
    using Binary.Enumerations;
    using Library;
    using Library.Classes;
    using Library.Enumerations;

    /// <summary>
    /// Class FeaturePointReserved.
    /// </summary>
    public class FeaturePointReserved : Binary.Classes.Field
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FeaturePointReserved"/> class.
        /// </summary>
        public FeaturePointReserved()
        {
            // Two reserved bytes inside each feature point block.
            FieldName = "Reserved";
            FieldNumber = 22;
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.Opaque;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FeaturePointReserved"/> class.
        /// </summary>
        /// <param name="data">The parsed data bytes.</param>
        /// <param name="index">The parse index.</param>
        public FeaturePointReserved(byte[] data, uint index) : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// Tests this instance.
        /// </summary>
        public override void Test()
        {
            // When override data is present, only the base test results remain.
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
            // The reserved bytes must read as numeric zero. Any other value fails.
            return AssertTest.Equal(eLevel.Value, "Value", Data, 0u, false);
        }
    }
}
