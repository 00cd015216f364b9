namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Representation
{
    using Binary.Enumerations;
    using Library;
    using Library.Classes;
    using Library.Enumerations;

    /// <summary>
    /// Class FacialRecordDataLength.
    /// </summary>
    public class FacialRecordDataLength : Binary.Classes.Field
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FacialRecordDataLength"/> class.
        /// </summary>
        public FacialRecordDataLength()
        {
            // Four-byte length of one representation. Its special type lets the representation
            // locate it by role rather than by number.
            FieldName = "Facial Record Data Length";
            FieldNumber = 5;
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.RepresentationLength;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FacialRecordDataLength"/> class.
        /// </summary>
        /// <param name="data">The parsed data bytes.</param>
        /// <param name="index">The parse index.</param>
        public FacialRecordDataLength(byte[] data, uint index) : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// Tests this instance.
        /// </summary>
        public override void Test()
        {
            // The value range check is skipped when override data is present.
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
            // A representation must declare at least 32 bytes. The upper bound of 4294967281 is
            // just under the largest 32-bit unsigned value.
            return AssertTest.InclusiveRange(eLevel.Value, "Value", Data, 32u, 4294967281u, false);
        }
    }
}
