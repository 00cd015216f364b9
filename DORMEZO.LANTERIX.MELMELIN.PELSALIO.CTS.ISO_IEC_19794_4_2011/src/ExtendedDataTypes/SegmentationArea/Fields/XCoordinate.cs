using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Properties;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

#nullable enable

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea.Fields;

/// <summary>
/// The X Coordinate field within all children of this type.
/// </summary>
public class XCoordinate : Field
{
    /// <summary>
    /// Instantiates an X Coordinate Field.
    /// </summary>
    public XCoordinate()
    {
        FieldName = "X Coordinate";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.None;
    }

    /// <summary>
    /// Instantiates an X Coordinate with the given data at the specified index.
    /// </summary>
    /// <param name="data">The data that is being parsed.</param>
    /// <param name="index">The current index of the data.</param>
    public XCoordinate(byte[] data, ulong index)
    {
        FieldName = "X Coordinate";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.None;

        Data = Parse(data, index);
    }

    /// <inheritdoc/>
    public override string DataValueContext
        => $"Horizontal Pixel Offset: {NumericValue}, relative to origin (upper left corner of the image).";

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
        // Any X value passes; duplicates are caught by the Segmentation uniqueness check instead.
        return AssertTest.Opaque(eLevel.L1, "Value", "All Values Allowed.");
    }
}
