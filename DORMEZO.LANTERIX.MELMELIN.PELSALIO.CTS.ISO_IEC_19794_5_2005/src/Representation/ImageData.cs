namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation;

/// <summary>
/// Stores a <see cref="Field"/> of a <see cref="Record"/>.
/// </summary>
public class ImageData : Field
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ImageData"/> class.
    /// </summary>
    public ImageData()
        : base()
    {
        FieldName = "Image Data";
        // A zero minimum lets a record carry no image bytes at all.
        MinLength = 0;
        // The upper bound stays just below the 32-bit unsigned maximum.
        MaxLength = 4294967263;
        SpecialType = Binary.Enumerations.eSpecial.Image;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ImageData"/> class.
    /// </summary>
    /// <param name="data">
    /// A <see cref="byte"/> array to parse the data value out of.
    /// </param>
    /// <param name="index">
    /// The <see cref="ulong"/> value to start of parseing the data value at within the passed <see cref="byte"/> array.
    /// </param>
    /// <param name="length">
    /// The <see cref="ulong"/> value indicating the length of the data value.
    /// </param>
    public ImageData(byte[] data, ulong index, ulong length)
        : this()
    {
        // The caller supplies the length, usually from an enclosing length field, because this
        // field has no fixed size.
        Data = Parse(data, index, length);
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
        // Image bytes are not interpreted here, so the check reports opaque with no description.
        return Library.AssertTest.Opaque(Library.Enumerations.eLevel.L1, "Value", string.Empty);
    }
}
