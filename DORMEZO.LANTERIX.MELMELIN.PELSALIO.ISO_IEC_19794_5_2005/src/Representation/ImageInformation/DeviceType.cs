namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Representation.ImageInformation
{
    using Binary.Enumerations;
    using Library;
    using Library.Classes;
    using Library.Enumerations;

    /// <summary>
    /// Class DeviceType.
    /// </summary>
    public class DeviceType : Binary.Classes.Field
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceType"/> class.
        /// </summary>
        public DeviceType()
        {
            // Two-byte field with an opaque special type, so nothing finds it by role.
            FieldName = "Device Type";
            FieldNumber = 29;
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.Opaque;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceType"/> class.
        /// </summary>
        /// <param name="data">The parsed data bytes.</param>
        /// <param name="index">The parse index.</param>
        public DeviceType(byte[] data, uint index) : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// Tests this instance.
        /// </summary>
        public override void Test()
        {
            // The value check is skipped when override data is present.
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
            // The device type value is not validated, and an opaque result is recorded for every
            // input.
            return AssertTest.Opaque(eLevel.Value, "Value", "");
        }
    }
}
