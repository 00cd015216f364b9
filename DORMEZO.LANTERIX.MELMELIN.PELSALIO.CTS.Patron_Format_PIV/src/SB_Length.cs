/*
 * Describes the two-byte SB length field of the header. It renders the number as a byte count and
 * adds one opaque result when tested.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Patron_Format_PIV.Fields;

public class SB_Length : Field
{
    public SB_Length() : base()
    {
        FieldName = "SB Length";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.None;
    }

    public SB_Length(byte[] data, ulong index) : this()
    {
        Data = Parse(data, index);
    }

    public override string DataValueContext
    {
        get
        {
            // Only a value of exactly 1 drops the plural. For example, 2 gives "2 bytes" and 0
            // gives "0 bytes".
            string suffix = NumericValue == 1 ? string.Empty : "s";
            return $"The reported SB Length is {NumericValue} byte{suffix}.";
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
