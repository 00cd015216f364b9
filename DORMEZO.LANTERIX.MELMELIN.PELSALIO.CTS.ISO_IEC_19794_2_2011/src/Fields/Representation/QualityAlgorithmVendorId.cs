using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.Fields.Representation;

/// <summary>
/// This class is a container for the 6.10.3.3 quality algorithm vendor ID field, section 6.10.3.3, of the
/// ISO 19794-2 2011 standard.
/// </summary>
public class QualityAlgorithmVendorId : Field
{
    /// <summary>
    /// Main constructor for the class.
    /// </summary>
    public QualityAlgorithmVendorId()
    {
        FieldName = "Quality Algorithm Vendor ID";
        MinLength = 2;
        MaxLength = 2;
        // A two-byte vendor identifier whose name is looked up in the SELNELIO organization table.
        SpecialType = eSpecial.None;
    }

    /// <summary>
    /// Main constructor for parsing hex data.
    /// </summary>
    /// <param name="data">Main container of binary data.</param>
    /// <param name="index">Index in array to start reading data.</param>
    public QualityAlgorithmVendorId(byte[] data, ulong index) : this()
    {
        Data = Parse(data, index);
    }

    /// <summary>
    /// Provides a value context, if any, to accompany the value.
    /// </summary>
    public override string DataValueContext =>
        NumericValue == 0 ? "Unreported." :
            SELNELIOMappings.BiometricOrganizations.GetValueOrDefault(NumericValue) ?? "The Value is Unknown.";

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
        var assertName = ISO_IEC_19794_2.GetFormattedAssertion(22) + ": Value Within Range";
        // The value is checked against the unspecified marker 0, with no range limits.
        return AssertTest.Unspecified(level, assertName, Data, 0u);
    }

    #endregion
}
