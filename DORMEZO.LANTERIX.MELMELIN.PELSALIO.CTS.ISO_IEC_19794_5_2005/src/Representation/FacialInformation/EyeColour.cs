namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation.FacialInformation;

/// <summary>
/// Stores a <see cref="Field"/> of a <see cref="Record"/>.
/// </summary>
public class EyeColour : Field
{
    /// <summary>
    /// Initializes a new instance of the <see cref="EyeColour"/> class.
    /// </summary>
    public EyeColour()
        : base()
    {
        FieldName = "Eye Colour";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = Binary.Enumerations.eSpecial.None;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="EyeColour"/> class.
    /// </summary>
    /// <param name="data">
    /// A <see cref="byte"/> array to parse the data value out of.
    /// </param>
    /// <param name="index">
    /// The <see cref="ulong"/> value to start of parseing the data value at within the passed <see cref="byte"/> array.
    /// </param>
    public EyeColour(byte[] data, ulong index)
        : this()
    {
        Data = Parse(data, index);
    }

    /// <inheritdoc/>
    public override string DataValueContext
    {
        get
        {
            string s;

            switch (NumericValue)
            {
                case 0x00:
                    s = "Unspecified.";
                    break;
                case 0x01:
                    s = "Black.";
                    break;
                case 0x02:
                    s = "Blue.";
                    break;
                case 0x03:
                    s = "Brown.";
                    break;
                case 0x04:
                    s = "Gray.";
                    break;
                case 0x05:
                    s = "Green.";
                    break;
                case 0x06:
                    s = "Multi-Coloured.";
                    break;
                case 0x07:
                    s = "Pink.";
                    break;
                // 0xFF means other or unknown and is kept apart from the reserved range of 8 to
                // 0xFE.
                case 0xff:
                    s = "Other or Unknown.";
                    break;
                default:
                    s = "Reserved.";
                    break;
            }

            return s;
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
        string assertion_description = $"{GetFormattedAssertion("18")} - Value is an Allowable Value";

        // 0xFF is tested first so that it yields indeterminate instead of falling into the
        // reserved range.
        if (NumericValue != 0xff)
        {
            // Reserved codes give an error with an explicit message rather than a plain range
            // failure.
            if (NumericValue >= 0x08 && NumericValue <= 0xfe)
            {
                return new Library.Classes.Result
                    (
                        Library.Enumerations.eLevel.L1,
                        assertion_description,
                        Library.Enumerations.eResult.Error,
                        string.Format("Eye Colour using a Reserved Value.")
                    );
            }
            else
            {
                // Only 0 to 7 remain on this path, so the range assertion passes.
                return Library.AssertTest.InclusiveRange(Library.Enumerations.eLevel.L1, assertion_description, Data, 0x00u, 0x07u);
            }

        }
        else
        {
            return new Library.Classes.Result
                    (
                        Library.Enumerations.eLevel.L1,
                        assertion_description,
                        Library.Enumerations.eResult.Message,
                        string.Format("Eye Colour was unknown.")
                    );
        }
    }
}
