using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.Fields.Representation;

/// <summary>
/// This class is a container for the quality score field, section 6.10.3.2, of the ISO 19794-2 2011
/// standard.
/// </summary>
public class QualityScore : Field
{
    /// <summary>
    /// Main constructor for the class.
    /// </summary>
    public QualityScore()
    {
        FieldName = "Quality Score";
        MinLength = 1;
        MaxLength = 1;
        // This is a single byte, so the parsed value lies between 0 and 255.
        SpecialType = eSpecial.None;
    }

    /// <summary>
    /// Main constructor for parsing hex data.
    /// </summary>
    /// <param name="data">Main container of binary data.</param>
    /// <param name="index">Index in array to start reading data.</param>
    public QualityScore(byte[] data, ulong index) : this()
    {
        Data = Parse(data, index);
    }

    /// <summary>
    /// Provides a value context, if any, to accompany the value.
    /// </summary>
    public override string DataValueContext =>
        NumericValue == 255 ? "Special Case: Failed Attempt to calculate quality score." :
            $"Quality Score of {NumericValue}";

    /// <summary>
    /// Performs the tests for this field.
    /// </summary>
    public override void Test()
    {
        base.Test();

        if (OverrideData is not null) return;

        Results.Add(Value());
    }

    #region Targeted Tests

    /// <summary>
    /// Validates field according to ISO/IEC 19794-2:2011 standard.
    /// </summary>
    /// <returns>Test result.</returns>
    public Result Value()
    {
        const eLevel level = eLevel.L1;
        var assertName = ISO_IEC_19794_2.GetFormattedAssertion(21) + ": Value Within Range";
        // The special value 255 is tested first. Any result other than Success is returned as is.
        var result = AssertTest.Unspecified(level, assertName, Data, 255u);
        // Only when the first check succeeds is the score limited to 0 to 100. For example, 80
        // passes and 150 fails.
        return result.Results is not eResult.Ok
            ? result
            : AssertTest.InclusiveRange(level, assertName, Data, 0u, 100u);
    }

    #endregion
}
