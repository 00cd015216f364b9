/*
 * Describes a two-byte field naming the owner of the biometric data block's format, and reports
 * it. The data constructor parses at the given index through the inherited Parse. DataValueContext
 * turns the number into a label. Test adds one opaque result after the base checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Patron_Format_PIV.Fields;

public class BDB_FormatOwner : Field
{
    /*
     * 0x001B The M1, the INCITS Technical Committee on Biometrics
     * https://www.incits.org/
     * https://www.iso.org/standard/85863.html
     *
     * 0x0101 JTC 1 SC's Biometrics
     */

    public BDB_FormatOwner() : base()
    {
        FieldName = "BDB Format Owner";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.None;
    }

    public BDB_FormatOwner(byte[] data, ulong index) : this()
    {
        Data = Parse(data, index);
    }

    public override string DataValueContext
    {
        get
        {
            // Only the two owner codes listed in the block comment get a label. Any other value,
            // including zero, yields an empty string rather than an error.
            return NumericValue switch
            {
                0x001B => "M1, The INCITS Technical Committee on Biometrics.",
                0x0101 => "ISO/IEC JTC 1/SC 37 Biometrics.",
                _ => string.Empty
            };
        }
    }

    public override void Test()
    {
        base.Test();

        // With OverrideData set, the field stops after the base results and records no Value
        // entry.
        if (OverrideData is not null)
            return;

        Results.Add(Value());
    }

    private static Result Value() => AssertTest.Opaque(Library.Enumerations.eLevel.L2, "Value", "");
}
