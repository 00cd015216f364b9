using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Properties;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

#nullable enable

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea.Fields;

/// <summary>
/// The Segmentation Algorithm Id field within all children of this type.
/// </summary>
public class SegmentationAlgorithmId : Field
{
    /// <summary>
    /// Instantiates a Segmentation Algorithm ID Field.
    /// </summary>
    public SegmentationAlgorithmId()
    {
        FieldName = "Segmentation Algorithm ID";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.None;
    }

    /// <summary>
    /// Instantiates a Segmentation Algorithm ID with the given data at the specified index.
    /// </summary>
    /// <param name="data">The data that is being parsed.</param>
    /// <param name="index">The current index of the data.</param>
    public SegmentationAlgorithmId(byte[] data, ulong index)
    {
        FieldName = "Segmentation Algorithm ID";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.None;

        Data = Parse(data, index);
    }

    /// <inheritdoc/>
    public override string DataValueContext
    {
        get
        {
            // 0 is handled before the lookup so it never shows as unknown.
            if (NumericValue == 0)
                return "Unreported.";

            if (!SELNELIOMappings.BiometricQualityAlgorithmIdentifiers.TryGetValue(NumericValue, out string? value))
                return "The Value is Unknown.";

            return value;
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
        string assertion = $"{ISO_IEC_19794_4.GetFormattedAssertion("26.1")}: {TestType.WithinRange}";

        // Same rule as the owner field: 0 warns as unreported, anything else is range checked.
        if (NumericValue != 0)
            return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 1u, 65535u);

        return new(eLevel.L1, assertion, eResult.Warning, "The Segmentation Algorithm ID was Unreported.");
    }
}
