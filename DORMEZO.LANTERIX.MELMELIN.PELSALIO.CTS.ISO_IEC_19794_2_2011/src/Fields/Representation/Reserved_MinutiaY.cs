using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.Fields.Representation;

/// <summary>
/// Two bytes: two reserved bits (zero) and the minutia Y coordinate in the low fourteen bits.
/// </summary>
public class Reserved_MinutiaY : Field
{
    public Reserved_MinutiaY()
    {
        FieldName = "Reserved / Minutia Y";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.None;
    }

    public Reserved_MinutiaY(byte[] data, ulong index) : this()
    {
        Data = Parse(data, index);
    }

    public uint Reserved => NumericValue >> 14;

    public uint MinutiaY => NumericValue & 0x3FFF;

    public override void Test()
    {
        base.Test();

        if (OverrideData is not null) return;

        Results.Add(ReservedValue());
    }

    private Result ReservedValue()
    {
        var assertName = ISO_IEC_19794_2.GetFormattedAssertion(40) + ": Reserved Bits Are Zero";
        return AssertTest.Equal(eLevel.L1, assertName, Reserved, 0u);
    }
}
