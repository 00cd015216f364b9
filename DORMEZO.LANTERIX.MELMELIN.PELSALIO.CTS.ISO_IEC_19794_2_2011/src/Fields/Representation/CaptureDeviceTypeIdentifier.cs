using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.Fields.Representation;

/// <summary>
/// This class is a container for the capture device type identifier field, section 6.9.1.2, of the ISO 19794-2 2011
/// standard.
/// </summary>
public class CaptureDeviceTypeIdentifier : Field
{
    /// <summary>
    /// Main constructor for the class.
    /// </summary>
    public CaptureDeviceTypeIdentifier()
    {
        FieldName = "Capture Device Type Identifier";
        MinLength = 2;
        MaxLength = 2;
        // A two-byte identifier whose text comes from the SELNELIO capture device table. Zero gets no
        // special text here.
        SpecialType = eSpecial.None;
    }

    /// <summary>
    /// Main constructor for parsing hex data.
    /// </summary>
    /// <param name="data">Main container of binary data.</param>
    /// <param name="index">Index in array to start reading data.</param>
    public CaptureDeviceTypeIdentifier(byte[] data, ulong index) : this()
    {
        Data = Parse(data, index);
    }

    /// <summary>
    /// Provides a value context, if any, to accompany the value.
    /// </summary>
    public override string DataValueContext =>
        SELNELIOMappings.BiometricCaptureDeviceIdentifiers.GetValueOrDefault(NumericValue) ?? "The Value is Unknown.";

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
        var assertName = ISO_IEC_19794_2.GetFormattedAssertion(19) + ": Value Within Range";
        // A nonzero value always meets the 1 to 65535 range of a two-byte field.
        if (NumericValue is not 0)
            return AssertTest.InclusiveRange(level, assertName, Data, 
                1u, 65535u, true);
        // Zero is reported as Failed with the message "Unreported", at the fatal level.
        return new(level, assertName, eResult.Error, "Value was Unreported.");
    }


    #endregion
}
