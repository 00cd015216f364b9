using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Properties;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

#nullable enable

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea.Fields;

/// <summary>
/// The Finger Quality field within all children of this type.
/// </summary>
public class FingerQuality : Field
{
    /// <summary>
    /// Instantiates a Finger Quality Field.
    /// </summary>
    public FingerQuality()
    {
        FieldName = "Finger Quality";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = eSpecial.None;
    }

    /// <summary>
    /// Instantiates a Finger Quality with the given data at the specified index.
    /// </summary>
    /// <param name="data">The data that is being parsed.</param>
    /// <param name="index">The current index of the data.</param>
    public FingerQuality(byte[] data, ulong index)
    {
        FieldName = "Finger Quality";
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
            // 254 and 255 are markers, checked before the plain score text.
            if (NumericValue == 254)
                return "Special Case: Quality Not Reported.";

            if (NumericValue == 255)
                return "Special Case: Failed Attempt to calculate quality score.";

            return $"Quality Score of {NumericValue}";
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
        string assertion = $"{ISO_IEC_19794_4.GetFormattedAssertion("31")}: {TestType.WithinRange}";

        // Markers warn, because they are outside the 0 to 100 range checked below.
        if (NumericValue == 254)
            return new(eLevel.L1, assertion, eResult.Warning, "Quality Score was not reported.");

        if (NumericValue == 255)
            return new(eLevel.L1, assertion, eResult.Warning, "Quality Score Computation Failed.");

        // Values 101 to 253 fail.
        return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 0u, 100u);
    }
}
