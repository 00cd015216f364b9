using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.Fields.Representation;

/// <summary>
/// This class is a container for the certification block count field, section 6.11.3.1, of the
/// ISO 19794-2 2011 standard.
/// </summary>
public class CertificationBlockCount : Field
{
    /// <summary>
    /// Main constructor for the class.
    /// </summary>
    public CertificationBlockCount()
    {
        FieldName = "Certification Block Count";
        MinLength = 1;
        MaxLength = 1;
        // This is a one-byte count, so it holds between 0 and 255 certification blocks.
        SpecialType = eSpecial.None;
    }

    /// <summary>
    /// Main constructor for parsing hex data.
    /// </summary>
    /// <param name="data">Main container of binary data.</param>
    /// <param name="index">Index in array to start reading data.</param>
    public CertificationBlockCount(byte[] data, ulong index) : this()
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
            // The word is singular only when the count is 1. A count of 0 reads "0 certification
            // blocks.".
            var pluralModifier = NumericValue == 1 ? string.Empty : "s";
            return $"{NumericValue} certification block{pluralModifier}.";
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

    #region Targeted Tests

    /// <summary>
    /// Validates field according to ISO/IEC 19794-2:2011 standard.
    /// </summary>
    /// <returns>Test result.</returns>
    public static Result Value()
    {
        const eLevel level = eLevel.L1;
        var assertName = ISO_IEC_19794_2.GetFormattedAssertion(24) + ": All Values Allowed";
        // The opaque assertion accepts every value, and the method is static because it does not
        // read Data.
        return AssertTest.Opaque(level, assertName);
    }

    #endregion
}
