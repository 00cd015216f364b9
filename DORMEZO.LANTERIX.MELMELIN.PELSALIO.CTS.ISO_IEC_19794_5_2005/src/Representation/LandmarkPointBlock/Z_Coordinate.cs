namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation.LandmarkPointBlock;

/// <summary>
/// Stores a <see cref="Field"/> of a <see cref="Record"/>.
/// </summary>
public class Z_Coordinate : Field
{
    /// <summary>
    /// Initializes a new instance of the <see cref="Z_Coordinate"/> class.
    /// </summary>
    public Z_Coordinate()
        : base()
    {
        FieldName = "Z Coordinate";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = Binary.Enumerations.eSpecial.None;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Z_Coordinate"/> class.
    /// </summary>
    /// <param name="data">
    /// A <see cref="byte"/> array to parse the data value out of.
    /// </param>
    /// <param name="index">
    /// The <see cref="ulong"/> value to start of parseing the data value at within the passed <see cref="byte"/> array.
    /// </param>
    public Z_Coordinate(byte[] data, ulong index)
        : this()
    {
        Data = Parse(data, index);
    }

    /// <inheritdoc/>
    public override string DataValueContext
    {
        get
        {
            // The text shows whatever value was read, even though the check below expects zero.
            return $"Z Coordinate: {NumericValue}.";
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
        // The assertion wording treats this field as reserved.
        string assertion_description = $"{GetFormattedAssertion("44")} - Reserved Value is 0";

        // Any nonzero Z value fails this equality check.
        return Library.AssertTest.Equal(Library.Enumerations.eLevel.L1, assertion_description, Data, 0x00u);
    }
}
