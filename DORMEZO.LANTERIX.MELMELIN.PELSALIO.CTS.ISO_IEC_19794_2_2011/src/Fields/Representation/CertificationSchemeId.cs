using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.Fields.Representation;

/// <summary>
/// This class is a container for the certification scheme ID field, section 6.11.3.2, of the
/// ISO 19794-2 2011 standard.
/// </summary>
public class CertificationSchemeId : Field
{
    /// <summary>
    /// Main constructor for the class.
    /// </summary>
    public CertificationSchemeId()
    {
        FieldName = "Certification Scheme ID";
        MinLength = 1;
        MaxLength = 1;
        // This is a one-byte scheme ID. Only the values 1 to 3 have descriptions, and every other
        // value is shown as reserved.
        SpecialType = eSpecial.None;
    }

    /// <summary>
    /// Main constructor for parsing hex data.
    /// </summary>
    /// <param name="data">Main container of binary data.</param>
    /// <param name="index">Index in array to start reading data.</param>
    public CertificationSchemeId(byte[] data, ulong index) : this()
    {
        Data = Parse(data, index);
    }

    /// <summary>
    /// Provides a value context, if any, to accompany the value.
    /// </summary>
    public override string DataValueContext =>
        NumericValue switch
        {
            1 => "E.1 — Image quality specification for AFIS systems.",
            2 => "E.2 — Image quality specification for personal verification.",
            3 => "E.3 — Requirements and test procedures for optical fingerprint scanners.",
            _ => "Reserved by SC 37 for future use."
        };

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
    public static Result Value()
    {
        const eLevel level = eLevel.L1;
        var assertName = ISO_IEC_19794_2.GetFormattedAssertion(26) + ": All Values Allowed";
        // Reserved values still pass, because the opaque assertion accepts any value.
        return AssertTest.Opaque(level, assertName);
    }

    #endregion
}
