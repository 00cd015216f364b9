/*
 * Splits a two-byte delta field into a 2-bit information type in bits 14 and 15 and a 14-bit X
 * coordinate in the remaining bits. DataValueContext labels the type and prints the coordinate.
 * Unless OverrideData is set, Test adds two L1 range checks after the base checks: the type must
 * be 0 to 1 and the coordinate 0 to 16383.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.CoreAndDelta.Fields;

public class DeltaInformationType_XCoordinate : Field
{
    public DeltaInformationType_XCoordinate()
    {
        FieldName = "Delta - Delta Information Type / X Coordinate";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.None;
    }

    /// <summary>
    /// this() runs first, so the name and the two-byte limits are set before Parse fills Data.
    /// </summary>
    public DeltaInformationType_XCoordinate(byte[] data,
        ulong index) :
        this() => Data = Parse(data, index);

    public override string DataValueContext
    {
        get
        {
            string s;
            // Only 0 and 1 get their own text; 2 and 3, which the top two bits can also hold, fall
            // to the default text.
            switch (DeltaInformationType)
            {
                case 0:
                    s = "No Angular Information is relevant for the delta type.";
                    break;
                case 1:
                    s = "Delta Has Angular Information.";
                    break;
                default:
                    s = "Delta Information Type was not a valid value.";
                    break;
            }

            return $"Delta Information Type: {s}" + Environment.NewLine + Environment.NewLine +
                   $"X Coordinate is: {X_Coordinate}";
        }
    }

    /// <summary>
    /// 0xC123 shifted right by 14 gives 3, which DeltaInformationTypeValue reports as out of range.
    /// </summary>
    public uint DeltaInformationType => NumericValue >> 14;

    /// <summary>
    /// Clearing bits 14 and 15 of 0xC123 leaves 0x0123 = 291.
    /// </summary>
    public uint X_Coordinate => (uint)(NumericValue & ~0xC000);

    public override void Test()
    {
        base.Test();
        if (OverrideData != null)
        {
            return;
        }

        Results.Add(DeltaInformationTypeValue());
        Results.Add(XCoordinateValue());
    }

    private Result DeltaInformationTypeValue() =>
        AssertTest.InclusiveRange(eLevel.L1, "Delta Information Type Value", DeltaInformationType, 0u, 1u);

    private Result XCoordinateValue() =>
        AssertTest.InclusiveRange(eLevel.L1, "X Coordinate Value", X_Coordinate, 0u, 16383u);
}
