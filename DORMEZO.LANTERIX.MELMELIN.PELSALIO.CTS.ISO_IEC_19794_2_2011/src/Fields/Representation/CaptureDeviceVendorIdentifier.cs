using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.Fields.Representation;

/// <summary>
/// This class is a container for the capture device vendor identifier field, section 6.9.1.1, of the ISO 19794-2 2011
/// standard.
/// </summary>
public class CaptureDeviceVendorIdentifier : Field
{
    /// <summary>
    /// Main constructor for the class.
    /// </summary>
    public CaptureDeviceVendorIdentifier()
    {
        FieldName = "Capture Device Vendor Identifier";
        MinLength = 2;
        MaxLength = 2;
        // This is a two-byte identifier. A nonzero value is looked up in the SELNELIO organization
        // table for display.
        SpecialType = eSpecial.None;
    }

    /// <summary>
    /// Main constructor for parsing hex data.
    /// </summary>
    /// <param name="data">Main container of binary data.</param>
    /// <param name="index">Index in array to start reading data.</param>
    public CaptureDeviceVendorIdentifier(byte[] data, ulong index) : this()
    {
        Data = Parse(data, index);
    }

    /// <summary>
    /// Provides a value context, if any, to accompany the value.
    /// </summary>
    public override string DataValueContext =>
        NumericValue == 0
            ? "Capture Device Vendor is unreported."
            : SELNELIOMappings.BiometricOrganizations.GetValueOrDefault(NumericValue) ?? "The Value is Unknown.";

    /// <summary>
    /// Performs the tests for this field.
    /// </summary>
    public override void Test()
    {
        base.Test();

        // Override data skips the value test.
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
        var assertName = ISO_IEC_19794_2.GetFormattedAssertion(18) + ": Value Within Range";
        // A nonzero value is range-checked from 1 to 65535, and every nonzero two-byte value falls
        // inside that range.
        if (NumericValue is not 0)
            return AssertTest.InclusiveRange(level, assertName, Data, 
                1u, 65535u, true);
        // Zero returns a Failed result with the message "Value was Unreported." instead of going
        // through the range test.
        return new(level, assertName, eResult.Error, "Value was Unreported.");
    }

    #endregion
}
