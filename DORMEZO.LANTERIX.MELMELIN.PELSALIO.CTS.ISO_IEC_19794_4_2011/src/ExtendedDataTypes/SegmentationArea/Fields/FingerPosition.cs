using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Properties;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

#nullable enable

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea.Fields;

/// <summary>
/// The Finger Position field within all children of this type.
/// </summary>
public class FingerPosition : Field
{
    /// <summary>
    /// Shared lookup for display text only; the range test below does not consult it.
    /// </summary>
    private static readonly Dictionary<uint, string> DataValueContextMapping = ISO_IEC_19794_4.Table6Values;

    /// <summary>
    /// Instantiates a Finger Position Field.
    /// </summary>
    public FingerPosition()
    {
        FieldName = "Finger Position";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = eSpecial.None;
    }

    /// <summary>
    /// Instantiates a Finger Position with the given data at the specified index.
    /// </summary>
    /// <param name="data">The data that is being parsed.</param>
    /// <param name="index">The current index of the data.</param>
    public FingerPosition(byte[] data, ulong index)
    {
        FieldName = "Finger Position";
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
            // Values missing from the table are shown as undefined.
            if (!DataValueContextMapping.TryGetValue(NumericValue, out string? value))
                return "Undefined.";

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
        string assertion = $"{ISO_IEC_19794_4.GetFormattedAssertion("30")}: {TestType.WithinRange}";

        // Only 0 to 10 are accepted; anything higher fails.
        return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 0u, 10u);
    }
}
