/*
 * Describes the one-byte header version field, whose only accepted value is 0x03. Its template
 * writes that byte, its context shows the byte in hex, and its test asserts equality with it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Patron_Format_PIV.Fields;

public class PatronHeaderVersion : Field
{
    public PatronHeaderVersion() : base()
    {
        FieldName = "Patron Header Version";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = eSpecial.None;
    }

    public PatronHeaderVersion(byte[] data, ulong index) : this()
    {
        Data = Parse(data, index);
    }

    /// <summary>
    /// Pads to two hex digits, so a stored 3 reads "0x03".
    /// </summary>
    public override string DataValueContext => $"0x{NumericValue:X2}";

    public override void GetTemplate() => Data = [0x03];

    public override void Test()
    {
        base.Test();

        if (OverrideData is not null)
            return;

        Results.Add(Value());
    }

    private Result Value() => AssertTest.Equal(Library.Enumerations.eLevel.L2, "Value", Data, 0x03u, true);
}
