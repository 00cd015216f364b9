namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation.LandmarkPointBlock;

/// <summary>
/// Stores a <see cref="Field"/> of a <see cref="Record"/>.
/// </summary>
public class Y_Coordinate : Field
{
    /// <summary>
    /// Initializes a new instance of the <see cref="Y_Coordinate"/> class.
    /// </summary>
    public Y_Coordinate()
        : base()
    {
        FieldName = "Y Coordinate";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = Binary.Enumerations.eSpecial.None;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Y_Coordinate"/> class.
    /// </summary>
    /// <param name="data">
    /// A <see cref="byte"/> array to parse the data value out of.
    /// </param>
    /// <param name="index">
    /// The <see cref="ulong"/> value to start of parseing the data value at within the passed <see cref="byte"/> array.
    /// </param>
    public Y_Coordinate(byte[] data, ulong index)
        : this()
    {
        Data = Parse(data, index);
    }

    /// <inheritdoc/>
    public override string DataValueContext
    {
        get
        {
            // The value is shown as read, with no unit or scaling applied.
            return $"Y Coordinate: {NumericValue}.";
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

        // This is only reached when no override data is set.
        Results.Add(Value());
    }

    /// <summary>
    /// Tests if the value is allowable.
    /// </summary>
    private static Library.Classes.Result Value()
    {
        // Any two-byte value is accepted, so the result is opaque.
        return Library.AssertTest.Opaque(Library.Enumerations.eLevel.L1, "Value", string.Empty);
    }
}
