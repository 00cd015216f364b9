using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Properties;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

#nullable enable

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea.Fields;

/// <summary>
/// The Segmentation Owner field within all children of this type.
/// </summary>
public class SegmentationOwner : Field
{
    /// <summary>
    /// Instantiates a Segmentation Owner Field.
    /// </summary>
    public SegmentationOwner()
    {
        FieldName = "Segmentation Owner";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.None;
    }

    /// <summary>
    /// Instantiates a Segmentation Owner Field with the given data at the specified index.
    /// </summary>
    /// <param name="data">The data that is being parsed.</param>
    /// <param name="index">The current index of the data.</param>
    public SegmentationOwner(byte[] data, ulong index)
    {
        FieldName = "Segmentation Owner";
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
            // Unknown owners fall back to a fixed message instead of failing.
            if (!SELNELIOMappings.BiometricOrganizations.TryGetValue(NumericValue, out string? value))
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

        // 0 means unreported and gives a warning; any other value is checked against 1 to 65535.
        if (NumericValue != 0)
            return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 1u, 65535u);

        return new(eLevel.L1, assertion, eResult.Warning, "The Segmentation Owner was Unreported.");
    }
}
