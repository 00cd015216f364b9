namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation.ImageInformation;

/// <summary>
/// Stores a <see cref="Field"/> of a <see cref="Record"/>.
/// </summary>
public class Quality : Field
{
    /// <summary>
    /// Initializes a new instance of the <see cref="Quality"/> class.
    /// </summary>
    public Quality()
        : base()
    {
        FieldName = "Quality";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = Binary.Enumerations.eSpecial.None;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Quality"/> class.
    /// </summary>
    /// <param name="data">
    /// A <see cref="byte"/> array to parse the data value out of.
    /// </param>
    /// <param name="index">
    /// The <see cref="ulong"/> value to start of parseing the data value at within the passed <see cref="byte"/> array.
    /// </param>
    public Quality(byte[] data, ulong index)
        : this()
    {
        Data = Parse(data, index);
    }

    /// <inheritdoc/>
    public override string DataValueContext
    {
        get
        {
            // The text states the rule rather than the value that was read.
            return $"This field shall be set to the value 0 indicating unspecified.";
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
        string assertion_description = $"{GetFormattedAssertion("62")} - Value is Allowable Value";

        // Only zero passes, and any other quality value is an error.
        return Library.AssertTest.Equal(Library.Enumerations.eLevel.L1, assertion_description, Data, 0x00u);
    }
}
