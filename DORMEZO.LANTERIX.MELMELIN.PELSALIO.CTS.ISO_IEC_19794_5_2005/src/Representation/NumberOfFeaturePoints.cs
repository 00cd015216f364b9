namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation;

/// <summary>
/// Stores a <see cref="Field"/> of a <see cref="Record"/>.
/// </summary>
public class NumberOfFeaturePoints : Field
{
    /// <summary>
    /// Initializes a new instance of the <see cref="NumberOfFeaturePoints"/> class.
    /// </summary>
    public NumberOfFeaturePoints()
        : base()
    {
        // The count is read as two bytes, so it can range from 0 to 65535.
        FieldName = "Number of Feature Points";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = Binary.Enumerations.eSpecial.None;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="NumberOfFeaturePoints"/> class.
    /// </summary>
    /// <param name="data">
    /// A <see cref="byte"/> array to parse the data value out of.
    /// </param>
    /// <param name="index">
    /// The <see cref="ulong"/> value to start of parseing the data value at within the passed <see cref="byte"/> array.
    /// </param>
    public NumberOfFeaturePoints(byte[] data, ulong index)
        : this()
    {
        // Parse reads the fixed length set in the default constructor, starting at index.
        Data = Parse(data, index);
    }

    /// <inheritdoc/>
    public override string DataValueContext
    {
        get
        {
            // The plural suffix is dropped only for exactly one, so zero reads "0 Feature Points."
            string s = NumericValue == 1 ? string.Empty : "s";

            return $"{NumericValue} Feature Point{s}.";
        }
    }

    /// <summary>
    /// Tests the <see cref="Field"/>. Call this or all specific tests here.
    /// </summary>
    public override void Test()
    {
        base.Test();

        // When data has been overridden, only the base tests run and the value check is skipped.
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
        // Every count is accepted, so the result is opaque rather than a pass or an error.
        string assertion_description = $"{GetFormattedAssertion("15")} - All Values Allowed";

        return Library.AssertTest.Opaque(Library.Enumerations.eLevel.L1, assertion_description, string.Empty);
    }
}
