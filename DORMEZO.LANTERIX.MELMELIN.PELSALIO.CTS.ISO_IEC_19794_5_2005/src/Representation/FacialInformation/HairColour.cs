namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation.FacialInformation;

/// <summary>
/// Stores a <see cref="Field"/> of a <see cref="Record"/>.
/// </summary>
public class HairColour : Field
{
    /// <summary>
    /// Initializes a new instance of the <see cref="HairColour"/> class.
    /// </summary>
    public HairColour()
        : base()
    {
        FieldName = "Hair Colour";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = Binary.Enumerations.eSpecial.None;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="HairColour"/> class.
    /// </summary>
    /// <param name="data">
    /// A <see cref="byte"/> array to parse the data value out of.
    /// </param>
    /// <param name="index">
    /// The <see cref="ulong"/> value to start of parseing the data value at within the passed <see cref="byte"/> array.
    /// </param>
    public HairColour(byte[] data, ulong index)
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
                    s = "Bald.";
                    break;
                case 0x02:
                    s = "Black.";
                    break;
                case 0x03:
                    s = "Blonde.";
                    break;
                case 0x04:
                    s = "Brown.";
                    break;
                case 0x05:
                    s = "Gray.";
                    break;
                case 0x06:
                    s = "White.";
                    break;
                case 0x07:
                    s = "Red.";
                    break;
                // 0xFF is other or unknown, and 8 to 0xFE are described as reserved.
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
        string assertion_description = $"{GetFormattedAssertion("19")} - Value is an Allowable Value";

        // 0xFF is tested first so that it yields indeterminate instead of an error.
        if (NumericValue != 0xff)
        {
            // Reserved codes give an error with an explicit message.
            if (NumericValue >= 0x08 && NumericValue <= 0xfe)
            {
                return new Library.Classes.Result
                    (
                        Library.Enumerations.eLevel.L1,
                        assertion_description,
                        Library.Enumerations.eResult.Error,
                        string.Format("Hair Colour using a Reserved Value.")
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
                        string.Format("Hair Colour was unknown.")
                    );
        }
    }
}
