using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.Fields.Representation;

/// <summary>
/// The impression type field of the ISO 19794-2 2011 standard (the impression codes of the 2011
/// finger formats).
/// </summary>
public class ImpressionType : Field
{
    public ImpressionType()
    {
        FieldName = "Impression Type";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = eSpecial.None;
    }

    public ImpressionType(byte[] data, ulong index) : this()
    {
        Data = Parse(data, index);
    }

    public override void Test()
    {
        base.Test();

        if (OverrideData is not null) return;

        Results.Add(Value());
    }

    private Result Value()
    {
        var assertName = ISO_IEC_19794_2.GetFormattedAssertion(32) + ": Value Is Valid";
        uint[] members = [0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29];
        return AssertTest.MemberOf(eLevel.L1, assertName, Data, members);
    }
}
