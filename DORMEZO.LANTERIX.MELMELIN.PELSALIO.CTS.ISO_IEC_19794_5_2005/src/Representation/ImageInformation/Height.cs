namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation.ImageInformation;

/// <summary>
/// Stores a <see cref="Field"/> of a <see cref="Record"/>.
/// </summary>
public class Height : Field
{
    /// <summary>
    /// Initializes a new instance of the <see cref="Height"/> class.
    /// </summary>
    public Height()
        : base()
    {
        FieldName = "Height";
        MinLength = 2;
        MaxLength = 2;
        // For an unsigned two-byte value, POSITIVE_INTEGER and NON_ZERO both exclude only zero.
        SpecialType = Binary.Enumerations.eSpecial.ImageHeight;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Height"/> class.
    /// </summary>
    /// <param name="data">
    /// A <see cref="byte"/> array to parse the data value out of.
    /// </param>
    /// <param name="index">
    /// The <see cref="ulong"/> value to start of parseing the data value at within the passed <see cref="byte"/> array.
    /// </param>
    public Height(byte[] data, ulong index)
        : this()
    {
        Data = Parse(data, index);
    }

    /// <inheritdoc/>
    public override string DataValueContext
    {
        get
        {
            // One pixel is the only value shown in the singular.
            string s = NumericValue == 1 ? string.Empty : "s";

            return $"{NumericValue} pixel{s} in the vertical direction.";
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
        // Range limits come from the special type in the base test, so this assertion is opaque.
        string assertion_description = $"{GetFormattedAssertion("51")} - All Values Allowed";

        return Library.AssertTest.Opaque(Library.Enumerations.eLevel.L1, assertion_description, string.Empty);
    }
}
