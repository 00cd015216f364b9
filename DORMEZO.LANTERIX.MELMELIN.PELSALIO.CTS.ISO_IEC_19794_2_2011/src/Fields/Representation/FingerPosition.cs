using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.Fields.Representation;

/// <summary>
/// This class is a container for the finger position field, section 6.12.3, of the ISO 19794-2 2011
/// standard.
/// </summary>
public class FingerPosition : Field
{
    /// <summary>
    /// The same table supplies both the display text and the set of valid codes. Editing it changes
    /// both together.
    /// </summary>
    private static readonly Dictionary<uint, string> DataValueContextMapping = ISO_IEC_19794_2.Table7Values;

    /// <summary>
    /// Main constructor for the class.
    /// </summary>
    public FingerPosition()
    {
        FieldName = "Finger Position";
        MinLength = 1;
        MaxLength = 1;
        // A single-byte position code.
        SpecialType = eSpecial.None;
    }

    /// <summary>
    /// Main constructor for parsing hex data.
    /// </summary>
    /// <param name="data">Main container of binary data.</param>
    /// <param name="index">Index in array to start reading data.</param>
    public FingerPosition(byte[] data, ulong index) : this()
    {
        Data = Parse(data, index);
    }

    /// <summary>
    /// Provides a value context, if any, to accompany the value.
    /// </summary>
    public override string DataValueContext =>
        DataValueContextMapping.GetValueOrDefault(NumericValue) ?? "Undefined.";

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
    private Result Value()
    {
        const eLevel level = eLevel.L1;
        var assertName = ISO_IEC_19794_2.GetFormattedAssertion(27) + ": Value Is Valid";
        // Only the keys of the table are valid positions, so a value is valid exactly when it has
        // a description.
        var allowedValues = DataValueContextMapping.Keys.ToArray();
        return AssertTest.MemberOf(level, assertName, Data, allowedValues, false);
    }


    #endregion
}
