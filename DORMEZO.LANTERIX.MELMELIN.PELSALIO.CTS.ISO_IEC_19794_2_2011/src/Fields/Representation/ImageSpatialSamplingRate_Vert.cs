using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.Fields.Representation;

/// <summary>
/// This class is a container for the image spatial sampling rate (vert) encoding field, section 6.12.6, of the
/// ISO 19794-2 2011 standard.
/// </summary>
public class ImageSpatialSamplingRate_Vert : Field
{
    /// <summary>
    /// Main constructor for the class.
    /// </summary>
    public ImageSpatialSamplingRate_Vert()
    {
        FieldName = "Image Spatial Sampling Rate (Vert)";
        MinLength = 2;
        MaxLength = 2;
        // A two-byte rate, so the parsed value lies between 0 and 65535.
        SpecialType = eSpecial.None;
    }

    /// <summary>
    /// Main constructor for parsing hex data.
    /// </summary>
    /// <param name="data">Main container of binary data.</param>
    /// <param name="index">Index in array to start reading data.</param>
    public ImageSpatialSamplingRate_Vert(byte[] data, ulong index) : this()
    {
        Data = Parse(data, index);
    }

    /// <summary>
    /// Provides a value context, if any, to accompany the value.
    /// </summary>
    public override string DataValueContext
    {
        get
        {
            // The word is singular only when the value is 1, which the range test below rejects.
            var pluralModifier = NumericValue == 1 ? string.Empty : "s";
            return $"{NumericValue} Vertical pixel{pluralModifier} per scale unit.";
        }
    }

    /// <summary>
    /// Performs the tests for this field.
    /// </summary>
    public override void Test()
    {
        base.Test();

        // Override data skips the range test.
        if (OverrideData is not null) return;

        Results.Add(Value());
    }

    #region Targeted Tests

    /// <summary>
    /// Validates field according to ISO/IEC 19794-2:2011 standard.
    /// </summary>
    /// <returns>Test result.</returns>
    private Result Value()
    {
        const eLevel level = eLevel.L1;
        var assertName = ISO_IEC_19794_2.GetFormattedAssertion(31) + ": Value Within Range";
        // Rates below 98 fail. The 65535 upper bound is the two-byte maximum, so no parsed value
        // can exceed it.
        return AssertTest.InclusiveRange(level, assertName, Data, 98u, 65535u);
    }

    #endregion
}
