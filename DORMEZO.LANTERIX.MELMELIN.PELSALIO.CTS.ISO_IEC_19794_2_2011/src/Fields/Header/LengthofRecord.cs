using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.Fields.Header;

/// <summary>
/// The length of record field of the general header of the ISO 19794-2 2011 standard: the length
/// of the whole record in bytes, compared with the counted length by the record tests.
/// </summary>
public class LengthofRecord : Field
{
    public LengthofRecord()
    {
        FieldName = "Length of Record";
        MinLength = 4;
        MaxLength = 4;
        SpecialType = eSpecial.RecordLength;
    }

    public LengthofRecord(byte[] data, ulong index) : this()
    {
        Data = Parse(data, index);
    }

    public override void Test()
    {
        base.Test();

        if (OverrideData is not null) return;

        Results.Add(Value());
    }

    /// <summary>
    /// The record holds at least the 54 bytes of the minimum record length test.
    /// </summary>
    private Result Value()
    {
        var assertName = ISO_IEC_19794_2.GetFormattedAssertion(3) + ": Value Within Range";
        return AssertTest.InclusiveRange(eLevel.L1, assertName, Data, 54u, uint.MaxValue);
    }
}
