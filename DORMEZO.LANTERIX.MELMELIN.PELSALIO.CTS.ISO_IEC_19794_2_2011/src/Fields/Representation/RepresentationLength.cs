using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.Fields.Representation;

/// <summary>
/// This class is a container for the representation length field, section 5.2, of the ISO 19794-2 2011 standard.
/// </summary>
public class RepresentationLength : Field
{
    /// <summary>
    /// Main constructor for the class.
    /// </summary>
    public RepresentationLength()
    {
        FieldName = "Representation Length";
        MinLength = 4;
        MaxLength = 4;
        // The four length bytes are read most significant byte first, so the bytes 00 00 00 2A
        // give a length of 42.
        SpecialType = eSpecial.RepresentationLength;
    }

    /// <summary>
    /// Main constructor for parsing hex data.
    /// </summary>
    /// <param name="data">Main container of binary data.</param>
    /// <param name="index">Index in array to start reading data.</param>
    public RepresentationLength(byte[] data, ulong index) : this()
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
            var pluralModifier = NumericValue == 1 ? string.Empty : "s";
            return $"{NumericValue} byte{pluralModifier}.";
        }
    }

    /// <summary>
    /// Performs the tests for this field.
    /// </summary>
    public override void Test()
    {
        base.Test();

        // Override data replaces the parsed bytes on purpose, so the value check is skipped and
        // only the base tests apply.
        if (OverrideData is not null) return;

        Results.Add(Value());
    }

    #region Targeted Tests

    private Result Value()
    {
        const eLevel level = eLevel.L1;
        var assertName = ISO_IEC_19794_2.GetFormattedAssertion(8) + ": Value Within Range";
        // Lengths below 39 fail at the fatal level. The upper bound is the largest value four
        // bytes can hold, so only the lower bound can ever reject a value.
        return AssertTest.InclusiveRange(level, assertName, Data, 39u, uint.MaxValue);
    }

    #endregion
}
