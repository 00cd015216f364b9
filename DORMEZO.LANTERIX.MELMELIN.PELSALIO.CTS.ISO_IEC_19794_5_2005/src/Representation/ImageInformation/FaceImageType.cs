namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation.ImageInformation;

/// <summary>
/// Stores a <see cref="Field"/> of a <see cref="Record"/>.
/// </summary>
public class FaceImageType : Field
{
    /// <summary>
    /// Initializes a new instance of the <see cref="FaceImageType"/> class.
    /// </summary>
    public FaceImageType()
        : base()
    {
        FieldName = "Face Image Type";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = Binary.Enumerations.eSpecial.None;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="FaceImageType"/> class.
    /// </summary>
    /// <param name="data">
    /// A <see cref="byte"/> array to parse the data value out of.
    /// </param>
    /// <param name="index">
    /// The <see cref="ulong"/> value to start of parseing the data value at within the passed <see cref="byte"/> array.
    /// </param>
    public FaceImageType(byte[] data, ulong index)
        : this()
    {
        Data = Parse(data, index);
    }

    /// <inheritdoc/>
    public override string DataValueContext
    {
        get
        {
            // The 128 to 130 codes carry their own descriptions, but the range check below runs
            // separately from this text.
            string description = NumericValue switch
            {
                0 => "Basic.",
                1 => "Full Frontal.",
                2 => "Token Frontal.",
                128 => "Basic 3D.",
                129 => "Full Frontal 3D.",
                130 => "Token Frontal 3D.",
                _ => "Reserved for future use.",
            };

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

    private Library.Classes.Result Value()
    {
        string assertion_description = $"{GetFormattedAssertion("45")} - Value is an Allowable Value";

        // Only 0 to 2 pass, so a value such as 129 is described as "Full Frontal 3D." and still
        // fails.
        return Library.AssertTest.InclusiveRange(Library.Enumerations.eLevel.L1, assertion_description, Data, 0x00u, 0x02u);
    }
}
