using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

#nullable enable

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea.Fields;

/// <summary>
/// The Number Coordinates field within all children of this type.
/// </summary>
public class NumberCoordinates : Field
{
    /// <summary>
    /// Instantiates a Number Coordinates Field.
    /// </summary>
    public NumberCoordinates()
    {
        FieldName = "Number Coordinates";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = eSpecial.None;
    }

    /// <summary>
    /// Instantiates a Number Coordinates with the given data at the specified index.
    /// </summary>
    /// <param name="data">The data that is being parsed.</param>
    /// <param name="index">The current index of the data.</param>
    public NumberCoordinates(byte[] data, ulong index)
    {
        FieldName = "Number Coordinates";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = eSpecial.None;

        Data = Parse(data, index);
    }

    /// <inheritdoc/>
    public override string DataValueContext
    {
        get
        {
            // 1 gives "1 coordinate.", other counts plural.
            string s = (NumericValue == 1) ? string.Empty : "s";

            return $"{NumericValue} coordinate{s}.";
        }
    }

    /// <inheritdoc/>
    public override void Test()
    {
        base.Test();

        if (OverrideData is not null)
            return;

        Results.Add(Value());
    }

    private Result Value()
    {
        string assertion = $"{ISO_IEC_19794_4.GetFormattedAssertion("32.1")}: {TestType.WithinRange}";

        // At least 2 and at most 99 coordinates per segment; a value outside still drives parsing.
        return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 2u, 99u);
    }
}
