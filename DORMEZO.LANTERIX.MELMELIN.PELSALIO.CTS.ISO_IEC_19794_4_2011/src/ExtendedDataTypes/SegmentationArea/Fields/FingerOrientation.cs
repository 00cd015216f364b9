using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Properties;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

#nullable enable

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea.Fields;

/// <summary>
/// The Finger Orientation field within all children of this type.
/// </summary>
public class FingerOrientation : Field
{
    /// <summary>
    /// Instantiates a Finger Orientation Field.
    /// </summary>
    public FingerOrientation()
    {
        FieldName = "Finger Orientation";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = eSpecial.None;
    }

    /// <summary>
    /// Instantiates a Finger Orientation with the given data at the specified index.
    /// </summary>
    /// <param name="data">The data that is being parsed.</param>
    /// <param name="index">The current index of the data.</param>
    public FingerOrientation(byte[] data, ulong index)
    {
        FieldName = "Finger Orientation";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = eSpecial.None;

        Data = Parse(data, index);
    }

    /// <inheritdoc/>
    public override string DataValueContext
        => $"Encoded Value: {NumericValue}{Environment.NewLine}Physical Estimate of the angle in degrees: {NumericValue * 1.40625}{Environment.NewLine}({NumericValue} * 1.40625)";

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
        // Every byte value is accepted.
        return AssertTest.Opaque(eLevel.L1, "Value", "All Values Allowed.");
    }
}
