/*
 * Reads a one-byte field whose high nibble is reserved and whose low nibble counts delta points.
 * Unless OverrideData is set, Test adds an L1 check that the reserved nibble is zero and one that
 * the count is 0 to 15. The count check's label is prefixed with formatted assertion 53.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.CoreAndDelta.Fields;

public class Reserved_NumberOfDeltas : Field
{
    public Reserved_NumberOfDeltas()
    {
        FieldName = "Reserved / Delta - Number of Deltas";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = eSpecial.None;
    }

    public Reserved_NumberOfDeltas(byte[] data,
        ulong index) : this() => Data = Parse(data, index);

    public override string DataValueContext
    {
        get
        {
            // Always uses plural wording, so a count of 1 reads as "1 delta points".
            return $"Reserved Value: {Reserved}." + Environment.NewLine + Environment.NewLine +
                   $"There are {NumberOfDeltas} delta points present.";
        }
    }

    /// <summary>
    /// Masks off bits 4 to 7; 0x12 gives 2.
    /// </summary>
    public uint NumberOfDeltas => (uint)(NumericValue & ~0xF0);

    /// <summary>
    /// The high nibble; 0x12 gives 1, which fails the reserved check.
    /// </summary>
    public uint Reserved => NumericValue >> 4;

    public override void Test()
    {
        base.Test();
        if (OverrideData != null)
        {
            return;
        }

        Results.Add(ReservedValue());
        Results.Add(NumberOfDeltasValue());
    }

    private Result NumberOfDeltasValue()
    {
        var assertion = ISO_IEC_19794_2.GetFormattedAssertion(53) + ": Number of Deltas Value";
        return AssertTest.InclusiveRange(eLevel.L1, assertion, NumberOfDeltas, 0u, 15u);
    }

    private Result ReservedValue() => AssertTest.Equal(eLevel.L1, "Reserved Value", Reserved, 0u);
}
