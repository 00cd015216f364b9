/*
 * Splits a two-byte core field into a 2-bit reserved part in the top bits and a 14-bit Y
 * coordinate below it, and shows both. Unless OverrideData is set, Test requires the reserved part
 * to be zero and the coordinate to lie between 0 and 16383.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.CoreAndDelta.Fields;

public class Core_Reserved_YCoordinate : Field
{
    public Core_Reserved_YCoordinate()
    {
        FieldName = "Core - Reserved / Y Coordinate";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.None;
    }

    public Core_Reserved_YCoordinate(byte[] data,
        ulong index) : this() => Data = Parse(data, index);

    public override string DataValueContext
    {
        get { return $"Reserved Value: {Reserved}." + Environment.NewLine + Environment.NewLine + $"Y Coordinate is: {Y_Coordinate}."; }
    }

    /// <summary>
    /// Bits 14 and 15 only; 0x8005 gives 2, which makes ReservedValue fail.
    /// </summary>
    public uint Reserved => NumericValue >> 14;

    /// <summary>
    /// Clears the two reserved bits, so 0x8005 gives 5.
    /// </summary>
    public uint Y_Coordinate => (uint)(NumericValue & ~0xC000);

    public override void Test()
    {
        base.Test();
        if (OverrideData != null)
        {
            return;
        }


        Results.Add(ReservedValue());
        Results.Add(YCoordinateValue());
    }

    /// <summary>
    /// Equal against 0u, so any set top bit yields a failing result.
    /// </summary>
    private Result ReservedValue() => AssertTest.Equal(eLevel.L1, "Reserved Value", Reserved, 0u);

    private Result YCoordinateValue() =>
        AssertTest.InclusiveRange(eLevel.L1, "Y Coordinate Value", Y_Coordinate, 0u, 16383u);
}
