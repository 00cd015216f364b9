namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation.FacialInformation;

/// <summary>
/// Stores a <see cref="Field"/> of a <see cref="Record"/>.
/// </summary>
public class Gender : Field
{
    /// <summary>
    /// Initializes a new instance of the <see cref="Gender"/> class.
    /// </summary>
    public Gender()
        : base()
    {
        FieldName = "Gender";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = Binary.Enumerations.eSpecial.None;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Gender"/> class.
    /// </summary>
    /// <param name="data">
    /// A <see cref="byte"/> array to parse the data value out of.
    /// </param>
    /// <param name="index">
    /// The <see cref="ulong"/> value to start of parseing the data value at within the passed <see cref="byte"/> array.
    /// </param>
    public Gender(byte[] data, ulong index)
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
                    s = "Male.";
                    break;
                case 0x02:
                    s = "Female.";
                    break;
                // 0xFF is described as unknown, while other undefined codes get empty text.
                case 0xff:
                    s = "Unknown.";
                    break;
                default:
                    s = string.Empty;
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
        string assertion_description = $"{GetFormattedAssertion("17")} - Value is an Allowable Value";

        // An unknown gender is indeterminate rather than an error, and this is checked before the
        // range test.
        if (NumericValue == 0xff)
        {
            return new Library.Classes.Result
                    (
                        Library.Enumerations.eLevel.L1,
                        assertion_description,
                        Library.Enumerations.eResult.Message,
                        string.Format("Gender was unknown.")
                    );
        }
        else
        {
            // Values from 3 to 0xFE fail the range, since 0xFF has already been handled.
            return Library.AssertTest.InclusiveRange(Library.Enumerations.eLevel.L1, assertion_description, Data, 0x00u, 0x02u);
        }
    }
}
