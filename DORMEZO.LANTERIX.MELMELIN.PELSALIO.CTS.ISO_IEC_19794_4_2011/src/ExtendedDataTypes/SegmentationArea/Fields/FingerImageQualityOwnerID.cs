using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Properties;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

#nullable enable

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea.Fields;

/// <summary>
/// The Finger Image Quality Owner ID field within all children of this type.
/// </summary>
public class FingerImageQualityOwnerID : Field
{
    /// <summary>
    /// Instantiates a Finger Image Quality Owner ID Field.
    /// </summary>
    public FingerImageQualityOwnerID()
    {
        FieldName = "Finger Image Quality Owner ID";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.None;
    }

    /// <summary>
    /// Instantiates a Finger Image Quality Owner ID with the given data at the specified index.
    /// </summary>
    /// <param name="data">The data that is being parsed.</param>
    /// <param name="index">The current index of the data.</param>
    public FingerImageQualityOwnerID(byte[] data, ulong index)
    {
        FieldName = "Finger Image Quality Owner ID";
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
            // 0 means unreported and is answered before the lookup.
            if (NumericValue == 0)
                return "Unreported.";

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

    private static Result Value()
    {
        string assertion = $"{ISO_IEC_19794_4.GetFormattedAssertion("28.1")}: {TestType.AllValuesValid}";

        // Every value is accepted; the result only records that no restriction applies.
        return AssertTest.Opaque(eLevel.L1, assertion, "All Values Allowed.");
    }
}
