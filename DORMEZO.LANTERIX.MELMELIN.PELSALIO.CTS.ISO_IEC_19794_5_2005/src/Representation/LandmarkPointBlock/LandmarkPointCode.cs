namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation.LandmarkPointBlock;

/// <summary>
/// Stores a <see cref="Field"/> of a <see cref="Record"/>.
/// </summary>
public class LandmarkPointCode : Field
{
    /// <summary>
    /// Initializes a new instance of the <see cref="LandmarkPointCode"/> class.
    /// </summary>
    public LandmarkPointCode()
        : base()
    {
        FieldName = "Landmark Point Code";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = Binary.Enumerations.eSpecial.None;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="LandmarkPointCode"/> class.
    /// </summary>
    /// <param name="data">
    /// A <see cref="byte"/> array to parse the data value out of.
    /// </param>
    /// <param name="index">
    /// The <see cref="ulong"/> value to start of parseing the data value at within the passed <see cref="byte"/> array.
    /// </param>
    public LandmarkPointCode(byte[] data, ulong index)
        : this()
    {
        Data = Parse(data, index);
    }

    /// <inheritdoc/>
    public override string DataValueContext
    {
        get
        {
            // The byte is split into nibbles, so 0x2A is shown as "Feature Point Code: 2.10".
            return $"Feature Point Code: {MajorValue}.{MinorValue}";
        }
    }

    /// <summary>
    /// Gets the major value of the field.
    /// </summary>
    public uint MajorValue
    {
        // The high nibble is the major value, for example 0x93 / 16 = 9.
        get { return NumericValue / 16; }
    }

    /// <summary>
    /// Gets the minor value of the field.
    /// </summary>
    public uint MinorValue
    {
        // The low nibble is the minor value, for example 0x93 % 16 = 3.
        get { return NumericValue % 16; }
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
    
    private Library.Classes.Result Value()
    {
        string assertion_description = $"{GetFormattedAssertion("37")} - Value is Member of Allowable Values";
        
        // Each major group lists only its defined minor values, so 0x20, 0x2F and any major value
        // of 0 or above 0xC fail.
        uint[] ALLOWED_VALUES = [
            0x21, 0x22, 0x23, 0x24, 0x25, 0x26, 0x27, 0x28, 0x29, 0x2a, 0x2b, 0x2c, 0x2d, 0x2e,
            0x31, 0x32, 0x33, 0x34, 0x35, 0x36, 0x37, 0x38, 0x39, 0x3a, 0x3b, 0x3c, 0x3d, 0x3e,
            0x41, 0x42, 0x43, 0x44, 0x45, 0x46,
            0x51, 0x52, 0x53, 0x54,
            0x61, 0x62, 0x63, 0x64,
            0x71,
            0x81, 0x82, 0x83, 0x84, 0x85, 0x86, 0x87, 0x88, 0x89, 0x8a,
            0x91, 0x92, 0x93, 0x94, 0x95, 0x96, 0x97, 0x98, 0x99, 0x9a, 0x9b, 0x9c, 0x9d, 0x9e, 0x9f,
            0xa1, 0xa2, 0xa3, 0xa4, 0xa5, 0xa6, 0xa7, 0xa8, 0xa9, 0xaa,
            0xb1, 0xb2, 0xb3, 0xb4, 0xb5, 0xb6,
            0xc1, 0xc2, 0xc3, 0xc4
        ];
        
        // Membership is tested against the raw data, not against the split major and minor values.
        return Library.AssertTest.MemberOf(Library.Enumerations.eLevel.L1, assertion_description, Data, ALLOWED_VALUES);
    }
}
