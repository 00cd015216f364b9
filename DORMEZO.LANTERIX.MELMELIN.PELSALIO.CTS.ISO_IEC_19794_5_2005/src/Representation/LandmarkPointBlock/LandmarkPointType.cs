namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation.LandmarkPointBlock;

/// <summary>
/// Stores a <see cref="Field"/> of a <see cref="Record"/>.
/// </summary>
public class LandmarkPointType : Field
{
    /// <summary>
    /// Initializes a new instance of the <see cref="LandmarkPointType"/> class.
    /// </summary>
    public LandmarkPointType()
        : base()
    {
        FieldName = "Landmark Point Type";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = Binary.Enumerations.eSpecial.None;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="LandmarkPointType"/> class.
    /// </summary>
    /// <param name="data">
    /// A <see cref="byte"/> array to parse the data value out of.
    /// </param>
    /// <param name="index">
    /// The <see cref="ulong"/> value to start of parseing the data value at within the passed <see cref="byte"/> array.
    /// </param>
    public LandmarkPointType(byte[] data, ulong index)
        : this()
    {
        Data = Parse(data, index);
    }

    /// <inheritdoc/>
    public override string DataValueContext
    {
        get
        {
            // Codes other than 1 to 3, including 0, are described as reserved.
            string description = NumericValue switch
            {
                1 => "MPEG4 Feature.",
                2 => "Anthropometric - 2D Landmark.",
                3 => "Anthropometric - 3D Landmark.",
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
        string assertion_description = $"{GetFormattedAssertion("36")} - Value is Allowable Value";

        // Only 1 passes, so the 2D and 3D anthropometric types shown above still fail this
        // assertion.
        return Library.AssertTest.Equal(Library.Enumerations.eLevel.L1, assertion_description, Data, 0x01u);
    }
}
