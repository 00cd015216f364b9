/*
 * Reads a two-byte delta field whose top two bits are reserved and whose low 14 bits hold the Y
 * coordinate, and shows both values. After the base field tests it checks that the reserved bits
 * are zero and that Y is in range.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.CoreAndDelta.Fields;

public class Delta_Reserved_YCoordinate : Field
{
    #region Constructors
    public Delta_Reserved_YCoordinate()
    {
        this.FieldName = "Delta - Reserved / Y Coordinate";
        this.MinLength = 2;
        this.MaxLength = 2;

        this.SpecialType = Binary.Enumerations.eSpecial.None;
    }

    public Delta_Reserved_YCoordinate(byte[] data, ulong index)
        : this()
    {
        this.Data = Parse(data, index);
    }
    #endregion

    #region Properties
    public override string DataValueContext
    {
        get
        {
            return $"Reserved Value: {Reserved}" + Environment.NewLine + Environment.NewLine + $"Y Coordinate is: {Y_Coordinate}";
        }
    }

    public uint Reserved
    {
        get
        {
            // Takes the top two bits of the 16-bit value, so 0xC00A gives 3, which fails the zero
            // check below.
            return NumericValue >> 14;
        }
    }

    public uint Y_Coordinate
    {
        get
        {
            // Takes the low 14 bits, so 0xC00A gives a Y coordinate of 10.
            return NumericValue & 0x3FFF;
        }
    }
    #endregion

    #region Methods
    public override void Test()
    {
        base.Test();

        if (OverrideData != null)
            return;

        Results.Add(this.ReservedValue());

        Results.Add(this.YCoordinateValue());
    }

    private Result ReservedValue()
    {
        // This check uses a plain label rather than a formatted assertion number, and it requires
        // the reserved bits to equal 0.
        return AssertTest.Equal(eLevel.L1, "Reserved Value", this.Reserved, 0u);
    }

    private Result YCoordinateValue()
    {
        string assertion = ISO_IEC_19794_2.GetFormattedAssertion("39") + " - Y Coordinate Value Within Range";
        // 16383 is 0x3FFF, the largest value that fits in 14 bits.
        return AssertTest.InclusiveRange(eLevel.L1, assertion, Y_Coordinate, 0u, 16383u);
    }

    #endregion
}
