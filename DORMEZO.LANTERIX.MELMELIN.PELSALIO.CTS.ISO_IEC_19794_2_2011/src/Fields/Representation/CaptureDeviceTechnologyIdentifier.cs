using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.Fields.Representation;

/// <summary>
/// This class is a container for the capture device technology identifier field, section 6.9.2, of the ISO 19794-2 2011
/// standard.
/// </summary>
public class CaptureDeviceTechnologyIdentifier : Field
{
    /// <summary>
    /// Main constructor for the class.
    /// </summary>
    public CaptureDeviceTechnologyIdentifier()
    {
        FieldName = "Capture Device Technology Identifier";
        MinLength = 1;
        MaxLength = 1;
        // The field is a single byte, so any value from 0 to 255 can be parsed. The range test
        // below decides which values are valid.
        SpecialType = eSpecial.None;
    }

    /// <summary>
    /// Main constructor for parsing hex data.
    /// </summary>
    /// <param name="data">Main container of binary data.</param>
    /// <param name="index">Index in array to start reading data.</param>
    public CaptureDeviceTechnologyIdentifier(byte[] data, ulong index) : this()
    {
        Data = Parse(data, index);
    }

    /// <summary>
    /// Provides a value context, if any, to accompany the value.
    /// </summary>
    public override string DataValueContext =>
        NumericValue switch
        {
            0 => "Unknown or unspecified.",
            1 => "White light optical TIR.",
            2 => "White light optical direct view on platen.",
            3 => "White light optical touchless.",
            4 => "Monochromatic visible optical TIR.",
            5 => "Monochromatic visible optical direct view on platen.",
            6 => "Monochromatic visible optical touchless.",
            7 => "Monochromatic IR optical TIR.",
            8 => "Monochromatic IR optical direct view on platen.",
            9 => "Monochromatic IR optical touchless.",
            10 => "Multispectral optical TIR.",
            11 => "Multispectral optical direct view on platen.",
            12 => "Multispectral optical touchless.",
            13 => "Electro luminescent.",
            14 => "Semiconductor capacitive.",
            15 => "Semiconductor RF.",
            16 => "Semiconductor thermal.",
            17 => "Pressure sensitive.",
            18 => "Ultrasound.",
            19 => "Mechanical.",
            20 => "Glass fiber.",
            _ => "The Value is Unknown."
        };

    /// <summary>
    /// Performs the tests for this field.
    /// </summary>
    public override void Test()
    {
        base.Test();

        // Override data was set on purpose, so only the base tests run for it.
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
        // A value outside the allowed codes is reported at the fatal level.
        const eLevel level = eLevel.L1;
        var assertName = ISO_IEC_19794_2.GetFormattedAssertion(17) + ": Value Within Range";
        // The range 0 to 20 matches the codes described in DataValueContext. Any other value is
        // shown as "The Value is Unknown." and fails this test.
        return AssertTest.InclusiveRange(level, assertName, Data, 0u, 20u, false);
    }

    #endregion
}
