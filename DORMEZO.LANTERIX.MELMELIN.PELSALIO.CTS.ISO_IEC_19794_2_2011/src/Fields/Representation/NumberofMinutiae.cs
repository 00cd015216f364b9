using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.Fields.Representation;

/// <summary>
/// The number of minutiae of the representation; it drives how many minutiae Parse reads.
/// </summary>
public class NumberofMinutiae : Field
{
    public NumberofMinutiae()
    {
        FieldName = "Number of Minutiae";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = eSpecial.None;
    }

    public NumberofMinutiae(byte[] data, ulong index) : this()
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
        var assertName = ISO_IEC_19794_2.GetFormattedAssertion(37) + ": All Values Allowed";
        return AssertTest.Opaque(eLevel.L1, assertName, "");
    }
}
