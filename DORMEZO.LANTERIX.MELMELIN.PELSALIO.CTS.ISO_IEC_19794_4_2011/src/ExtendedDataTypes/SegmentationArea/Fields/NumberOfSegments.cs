using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

#nullable enable

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea.Fields;

/// <summary>
/// The Number Of Segments field within all children of this type.
/// </summary>
public class NumberOfSegments : Field
{
    /// <summary>
    /// Instantiates a Number of Segments Field.
    /// </summary>
    public NumberOfSegments()
    {
        FieldName = "Number Of Segments";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = eSpecial.None;
    }

    /// <summary>
    /// Instantiates a Number of Segments with the given data at the specified index.
    /// </summary>
    /// <param name="data">The data that is being parsed.</param>
    /// <param name="index">The current index of the data.</param>
    public NumberOfSegments(byte[] data, ulong index)
    {
        FieldName = "Number Of Segments";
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
            // 255 and 0 have special meanings that replace the plain count in the display text.
            if (NumericValue == 255)
                return "Special Case: Segmentation Attempt Failed.";

            if (NumericValue == 0)
                return "Special Case: Image is multi-finger impression.";

            return $"Number of Segments: {NumericValue}";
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
        string assertion = $"{ISO_IEC_19794_4.GetFormattedAssertion("29.1")}: {TestType.WithinRange}";

        // 255 warns rather than failing the 0 to 4 range below.
        if (NumericValue == 255)
            return new(eLevel.L1, assertion, eResult.Warning, "Segmentation Attempt Failed.");

        // 0 is in range and stands for a multi-finger impression with no segments.
        return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 0u, 4u);
    }
}
