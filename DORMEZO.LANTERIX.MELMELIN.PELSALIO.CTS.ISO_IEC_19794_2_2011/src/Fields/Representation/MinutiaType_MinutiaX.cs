using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.Fields.Representation;

/// <summary>
/// Two bytes: the minutia type in the top two bits and the minutia X coordinate in the low
/// fourteen bits.
/// </summary>
public class MinutiaType_MinutiaX : Field
{
    public MinutiaType_MinutiaX()
    {
        FieldName = "Minutia Type / Minutia X";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.None;
    }

    public MinutiaType_MinutiaX(byte[] data, ulong index) : this()
    {
        Data = Parse(data, index);
    }

    public uint MinutiaType => NumericValue >> 14;

    public uint MinutiaX => NumericValue & 0x3FFF;

    public override void Test()
    {
        base.Test();

        if (OverrideData is not null) return;

        Results.Add(MinutiaTypeValue());
    }

    private Result MinutiaTypeValue()
    {
        var assertName = ISO_IEC_19794_2.GetFormattedAssertion(38) + ": Minutia Type Within Range";
        return AssertTest.InclusiveRange(eLevel.L1, assertName, MinutiaType, 0u, 2u);
    }
}
