/*
 * Reads a one-byte field whose high nibble is reserved and whose low nibble counts core points,
 * and reports both. Unless OverrideData is set, Test requires the reserved nibble to be zero and
 * checks that the count is in 0 to 15. The count check's label is prefixed with formatted
 * assertion 51 from ISO_IEC_19794_2.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.CoreAndDelta.Fields;

public class Reserved_NumberOfCores : Field
{
    public Reserved_NumberOfCores()
    {
        FieldName = "Reserved / Core - Number of Cores";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = eSpecial.None;
    }

    public Reserved_NumberOfCores(byte []
        data,
        ulong index) : this() => Data = Parse(data, index);

    public override string DataValueContext
    {
        get
        {
            // Singular wording is chosen only when the whole byte equals 1, so 0x01 reads as
            // "There is 1 core point present."
            var p = NumericValue == 1 ? string.Empty : "s";
            var verb = NumericValue == 1 ? "is" : "are";
            return $"Reserved Value: {Reserved}." + Environment.NewLine + Environment.NewLine +
                   $"There {verb} {NumberOfCores} core point{p} present.";
        }
    }

    /// <summary>
    /// Clears bits 4 to 7, so 0x23 gives 3.
    /// </summary>
    public uint NumberOfCores => (uint)(NumericValue & ~0xF0);

    /// <summary>
    /// The high nibble; 0x23 gives 2, which makes ReservedValue fail.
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
        // The reserved result is always added before the count result.
        Results.Add(NumberOfCoresValue());
    }

    private Result NumberOfCoresValue()
    {
        var assertion = ISO_IEC_19794_2.GetFormattedAssertion(51) + ": Number of Cores Value";
        return AssertTest.InclusiveRange(eLevel.L1, assertion, NumberOfCores, 0u, 15u);
    }

    private Result ReservedValue() => AssertTest.Equal(eLevel.L1, "Reserved Value", Reserved, 0u);
}
