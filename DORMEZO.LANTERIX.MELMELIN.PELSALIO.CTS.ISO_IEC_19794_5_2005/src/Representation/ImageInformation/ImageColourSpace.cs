namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation.ImageInformation;

/// <summary>
/// Stores a <see cref="Field"/> of a <see cref="Record"/>.
/// </summary>
public class ImageColourSpace : Field
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ImageColourSpace"/> class.
    /// </summary>
    public ImageColourSpace()
        : base()
    {
        FieldName = "Image Colour Space";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = Binary.Enumerations.eSpecial.None;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ImageColourSpace"/> class.
    /// </summary>
    /// <param name="data">
    /// A <see cref="byte"/> array to parse the data value out of.
    /// </param>
    /// <param name="index">
    /// The <see cref="ulong"/> value to start of parseing the data value at within the passed <see cref="byte"/> array.
    /// </param>
    public ImageColourSpace(byte[] data, ulong index)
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

            // A single byte always falls within 0x00 to 0xFF, so the default branch only matters
            // if NumericValue is wider.
            switch (NumericValue)
            {
                case >= 0x00 and <= 0x04:
                    // The inner fallback to an empty string cannot be reached because the case
                    // already limits the value to 0 to 4.
                    value =
                    (
                        NumericValue == 0x00 ? "Unspecified." :
                        NumericValue == 0x01 ? "24 bit RGB." :
                        NumericValue == 0x02 ? "YUV422." :
                        NumericValue == 0x03 ? "8 bit greyscale." :
                        NumericValue == 0x04 ? "Other." :
                        string.Empty
                    );

                    break;
                case >= 0x05 and <= 0x7F:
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
        string assertion_description = $"{GetFormattedAssertion("57")} - Valus is Within Allowable Range";

        // Reserved values give an error with a message, before the range assertion is ever
        // reached.
        if ((NumericValue >= 0x05) && (NumericValue <= 0x7f))
        {
            return new Library.Classes.Result
                (
                    Library.Enumerations.eLevel.L1,
                    assertion_description,
                    Library.Enumerations.eResult.Error,
                    "Value was a reserved value."
                );
        }
        else if ((NumericValue >= 0x80) && (NumericValue <= 0xff))
        {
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
            // The value can only be 0 to 4 on this path unless it is wider than a byte.
            return Library.AssertTest.InclusiveRange(Library.Enumerations.eLevel.L1, assertion_description, Data, 0x00u, 0x04u);
        }
    }
}
