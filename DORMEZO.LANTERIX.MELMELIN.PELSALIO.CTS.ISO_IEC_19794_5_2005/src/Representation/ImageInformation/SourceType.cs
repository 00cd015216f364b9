namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation.ImageInformation;

/// <summary>
/// Stores a <see cref="Field"/> of a <see cref="Record"/>.
/// </summary>
public class SourceType : Field
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SourceType"/> class.
    /// </summary>
    public SourceType()
        : base()
    {
        FieldName = "Source Type";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = Binary.Enumerations.eSpecial.None;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SourceType"/> class.
    /// </summary>
    /// <param name="data">
    /// A <see cref="byte"/> array to parse the data value out of.
    /// </param>
    /// <param name="index">
    /// The <see cref="ulong"/> value to start of parseing the data value at within the passed <see cref="byte"/> array.
    /// </param>
    public SourceType(byte[] data, ulong index)
        : this()
    {
        Data = Parse(data, index);
    }

    /// <inheritdoc/>
    public override string DataValueContext
    {
        get
        {
            string value;

            // The ranges are 0 to 7 defined, 8 to 0x7F reserved, and 0x80 to 0xFF vendor specific.
            switch (NumericValue)
            {
                case >= 0x00 and <= 0x07:
                    // Both 0x00 "Unspecified" and 0x07 "Unknown" are defined codes, and both pass.
                    value =
                    (
                        NumericValue == 0x00 ? "Unspecified." :
                        NumericValue == 0x01 ? "Static photograph from an unknown source." :
                        NumericValue == 0x02 ? "Static photograph from a digital still-image camera." :
                        NumericValue == 0x03 ? "Static photograph from a scanner." :
                        NumericValue == 0x04 ? "Single video frame from an unknown source." :
                        NumericValue == 0x05 ? "Single video frame from an analogue video camera." :
                        NumericValue == 0x06 ? "Single video frame from a digital video camera." :
                        NumericValue == 0x07 ? "Unknown." :
                        string.Empty
                    );
                    break;
                case >= 0x08 and <= 0x7F:
                    value = "Reserved.";
                    break;
                case >= 0x80 and <= 0xFF:
                    value = "Vendor Specific.";
                    break;
                default:
                    value = string.Empty;
                    break;
            }

            return value;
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
        string assertion_description = $"{GetFormattedAssertion("60")} - Value is Within Allowable Range";

        // The reserved-value error carries no message text, unlike the vendor-specific warning.
        if ((NumericValue >= 0x08) && (NumericValue <= 0x7f))
        {
            return new Library.Classes.Result
                (
                    Library.Enumerations.eLevel.L1,
                    assertion_description,
                    Library.Enumerations.eResult.Error
                );
        }
        else if ((NumericValue >= 0x80) && (NumericValue <= 0xff))
        {
            // Vendor-specific values give only a warning rather than an error.
            return new Library.Classes.Result
                (
                    Library.Enumerations.eLevel.L1,
                    assertion_description,
                    Library.Enumerations.eResult.Warning,
                    "Value falls with Vendor Definition."
                );
        }
        else
        {
            // The value can only be 0 to 7 on this path, so the range assertion passes.
            return Library.AssertTest.InclusiveRange(Library.Enumerations.eLevel.L1, assertion_description, Data, 0x00u, 0x07u);
        }
    }
}
