using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Properties;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

#nullable enable

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea.Fields;

/// <summary>
/// The Finger Image Quality Algorithm field within all children of this type.
/// </summary>
public class FingerImageQualityAlgorithm : Field
{
    /// <summary>
    /// Instantiates a Finger Image Quality Algorithm Field.
    /// </summary>
    public FingerImageQualityAlgorithm()
    {
        FieldName = "Finger Image Quality Algorithm";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.None;
    }

    /// <summary>
    /// Instantiates a Finger Image Quality Algorithm with the given data at the specified index.
    /// </summary>
    /// <param name="data">The data that is being parsed.</param>
    /// <param name="index">The current index of the data.</param>
    public FingerImageQualityAlgorithm(byte[] data, ulong index)
    {
        FieldName = "Finger Image Quality Algorithm";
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
            // No special case for 0 here; it shows as unknown unless the mapping holds it.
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

    private static Result Value()
    {
        string assertion = $"{ISO_IEC_19794_4.GetFormattedAssertion("28.1")}: {TestType.AllValuesValid}";

        // Every value is accepted, so no range result is produced.
        return AssertTest.Opaque(eLevel.L1, assertion, "All Values Allowed.");
    }
}
