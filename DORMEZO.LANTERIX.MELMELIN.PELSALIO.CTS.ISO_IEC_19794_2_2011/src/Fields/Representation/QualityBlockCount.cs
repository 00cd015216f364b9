using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.Fields.Representation;

/// <summary>
/// This class is a container for the quality block count field, section 6.10.3.1, of the ISO 19794-2 2011
/// standard.
/// </summary>
public class QualityBlockCount : Field
{
    /// <summary>
    /// Main constructor for the class.
    /// </summary>
    public QualityBlockCount()
    {
        FieldName = "Quality Block Count";
        MinLength = 1;
        MaxLength = 1;
        // This is a one-byte count, so it holds between 0 and 255 quality blocks.
        SpecialType = eSpecial.None;
    }

    /// <summary>
    /// Main constructor for parsing hex data.
    /// </summary>
    /// <param name="data">Main container of binary data.</param>
    /// <param name="index">Index in array to start reading data.</param>
    public QualityBlockCount(byte[] data, ulong index) : this()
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
            // Zero is described as meaning that no quality blocks follow.
            if (NumericValue == 0)
                return "No attempt was made to assign a quality score. No Quality Blocks are present.";

            // The word is singular only for exactly one block, for example "1 quality block." but
            // "3 quality blocks.".
            var pluralModifier = NumericValue == 1 ? string.Empty : "s";
            return $"{NumericValue} quality block{pluralModifier}.";
        }
    }

    /// <summary>
    /// Performs the tests for this field.
    /// </summary>
    public override void Test()
    {
        base.Test();

        if (OverrideData is not null) return;

        Results.Add(Value());
    }

    #region Targeted Test

    /// <summary>
    /// Validates field according to ISO/IEC 19794-2:2011 standard Section 6.10.2.
    /// </summary>
    /// <returns>Test result.</returns>
    public static Result Value()
    {
        const eLevel level = eLevel.L1;
        var assertName = ISO_IEC_19794_2.GetFormattedAssertion(20) + ": All Values Allowed";
        // The opaque assertion accepts every value, so the count never fails here. The method is
        // static because it reads no field data.
        return AssertTest.Opaque(level, assertName);
    }

    #endregion
}
