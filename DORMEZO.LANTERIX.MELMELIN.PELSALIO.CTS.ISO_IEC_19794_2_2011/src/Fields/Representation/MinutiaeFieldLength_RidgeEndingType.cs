using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.Fields.Representation;

/// <summary>
/// One byte: the minutia field length (bytes per minutia, 5 or 6 when a quality byte follows) in
/// the high four bits and the ridge ending type in the low four bits.
/// </summary>
public class MinutiaeFieldLength_RidgeEndingType : Field
{
    public MinutiaeFieldLength_RidgeEndingType()
    {
        FieldName = "Minutiae Field Length / Ridge Ending Type";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = eSpecial.None;
    }

    public MinutiaeFieldLength_RidgeEndingType(byte[] data, ulong index) : this()
    {
        Data = Parse(data, index);
    }

    public uint MinutiaFieldLength => NumericValue >> 4;

    public uint RidgeEndingType => NumericValue & 0x0F;

    public override void Test()
    {
        base.Test();

        if (OverrideData is not null) return;

        Results.Add(MinutiaFieldLengthValue());
        Results.Add(RidgeEndingTypeValue());
    }

    private Result MinutiaFieldLengthValue()
    {
        var assertName = ISO_IEC_19794_2.GetFormattedAssertion(35) + ": Minutia Field Length Value Is Valid";
        return AssertTest.MemberOf(eLevel.L1, assertName, MinutiaFieldLength, [5u, 6u]);
    }

    private Result RidgeEndingTypeValue()
    {
        var assertName = ISO_IEC_19794_2.GetFormattedAssertion(36) + ": Ridge Ending Type Within Range";
        return AssertTest.InclusiveRange(eLevel.L1, assertName, RidgeEndingType, 0u, 2u);
    }
}
