/*
 * Describes the one-byte security options field, labelling two known bit patterns and adding one
 * opaque result when tested. The data constructor parses at the given index through the inherited
 * Parse.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Patron_Format_PIV.Fields;

public class SBH_SecurityOptions : Field
{
    public SBH_SecurityOptions() : base()
    {
        FieldName = "SBH Security Options";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = eSpecial.None;
    }

    public SBH_SecurityOptions(byte[] data, ulong index) : this()
    {
        Data = Parse(data, index);
    }

    public override string DataValueContext
    {
        get
        {
            // The B8 format pads the value to eight binary digits, so 13 shows as b00001101 (0x0D)
            // and 15 as b00001111 (0x0F). Only these two values get a label, and every other byte
            // yields an empty string.
            return NumericValue switch
            {
                13 => $"The value b{NumericValue:B8} (0x{NumericValue:X2}) indicates that the Biometric Data Block is digitally signed but not encrypted.",
                15 => $"The value b{NumericValue:B8} (0x{NumericValue:X2}) indicates that the Biometric Data Block is digitally and encrypted.",
                _ => string.Empty
            };
        }
    }

    public override void Test()
    {
        base.Test();

        if (OverrideData is not null)
            return;

        Results.Add(Value());
    }

    private static Result Value() => AssertTest.Opaque(Library.Enumerations.eLevel.L2, "Value", "");
}
