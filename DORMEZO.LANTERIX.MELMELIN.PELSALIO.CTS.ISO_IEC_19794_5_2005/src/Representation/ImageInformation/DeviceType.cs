namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation.ImageInformation;

/// <summary>
/// Stores a <see cref="Field"/> of a <see cref="Record"/>.
/// </summary>
public class DeviceType : Field
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DeviceType"/> class.
    /// </summary>
    public DeviceType()
        : base()
    {
        FieldName = "Device Type";
        MinLength = 2;
        MaxLength = 2;
        // The two-byte ID is shown in hexadecimal with four digits, for example 0x00A1.
        SpecialType = Binary.Enumerations.eSpecial.None;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DeviceType"/> class.
    /// </summary>
    /// <param name="data">
    /// A <see cref="byte"/> array to parse the data value out of.
    /// </param>
    /// <param name="index">
    /// The <see cref="ulong"/> value to start of parseing the data value at within the passed <see cref="byte"/> array.
    /// </param>
    public DeviceType(byte[] data, ulong index)
        : this()
    {
        Data = Parse(data, index);
    }

    /// <inheritdoc/>
    public override string DataValueContext
    {
        get
        {
            string description;

            // Zero is treated as unspecified and is described without an ID.
            if (NumericValue != 0)
            {
                description = $"Device Type ID: 0x{NumericValue:X4} (Numeric Value: {NumericValue}).";
            }
            else
            {
                description = "Device Type ID is Unspecified.";
            }

            return description;
        }
    }

    /// <summary>
    /// Tests the <see cref="Field"/>. Call this or all specific tests here.
    /// </summary>
    public override void Test()
    {
        base.Test();

        if (OverrideData is not null)
        {
            return;
        }

        Results.Add(Value());
    }

    /// <summary>
    /// Tests if the value is allowable.
    /// </summary>
    private static Library.Classes.Result Value()
    {
        string assertion_description = $"{GetFormattedAssertion("61")} - All Values Allowed";

        // Any device ID is accepted, so the result is opaque.
        return Library.AssertTest.Opaque(Library.Enumerations.eLevel.L1, assertion_description, string.Empty);
    }
}
