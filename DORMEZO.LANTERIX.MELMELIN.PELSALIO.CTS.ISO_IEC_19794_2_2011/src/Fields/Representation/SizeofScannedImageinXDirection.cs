using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.Fields.Representation;

/// <summary>
/// The width of the scanned image in pixels, the X counterpart of SizeofScannedImageinYDirection.
/// </summary>
public class SizeofScannedImageinXDirection : Field
{
    public SizeofScannedImageinXDirection()
    {
        FieldName = "Size of Scanned Image in X Direction";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.None;
    }

    public SizeofScannedImageinXDirection(byte[] data, ulong index) : this()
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
        var assertName = ISO_IEC_19794_2.GetFormattedAssertion(33) + ": Value Within Range";
        return AssertTest.InclusiveRange(eLevel.L1, assertName, Data, 0u, 0x3FFFu);
    }
}
