namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation.ImageInformation;

/// <summary>
/// Stores a <see cref="Field"/> of a <see cref="Record"/>.
/// </summary>
public class ImageDataType : Field
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ImageDataType"/> class.
    /// </summary>
    public ImageDataType()
        : base()
    {
        FieldName = "Image Data Type";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = Binary.Enumerations.eSpecial.None;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ImageDataType"/> class.
    /// </summary>
    /// <param name="data">
    /// A <see cref="byte"/> array to parse the data value out of.
    /// </param>
    /// <param name="index">
    /// The <see cref="ulong"/> value to start of parseing the data value at within the passed <see cref="byte"/> array.
    /// </param>
    public ImageDataType(byte[] data, ulong index)
        : this()
    {
        Data = Parse(data, index);
    }

    /// <inheritdoc/>
    public override string DataValueContext
    {
        get
        {
            // All values from 2 upward are described as reserved.
            string description = NumericValue switch
            {
                0 => "JPEG.",
                1 => "JPEG2000.",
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
        string assertion_description = $"{GetFormattedAssertion("49")} - Value is an Allowable Value";

        // Only 0 (JPEG) and 1 (JPEG2000) pass.
        return Library.AssertTest.InclusiveRange(Library.Enumerations.eLevel.L1, assertion_description, Data, 0x00u, 0x01u);
    }
}
