/*
 * Splits a two-byte core field into a 2-bit information type in the top bits and a 14-bit X
 * coordinate in the rest. DataValueContext explains both parts. Test adds a range check for each
 * part after the base checks, unless OverrideData is set. Both parts are derived from NumericValue
 * on every read, so they always follow the current Data.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.CoreAndDelta.Fields;

public class CoreInformationType_XCoordinate : Field
{
    public CoreInformationType_XCoordinate()
    {
        FieldName = "Core - Core Information Type / X Coordinate";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.None;
    }

    public CoreInformationType_XCoordinate(byte[] data,
        ulong index) :
        this() => Data = Parse(data, index);

    /// <summary>
    /// Shifts away the low 14 bits, leaving bits 14 and 15, so the result is 0 to 3; 0x4123 gives
    /// 1.
    /// </summary>
    public uint CoreInformationType => NumericValue >> 14;

    public override string DataValueContext
    {
        get
        {
            // Only 0 and 1 have their own text; 2 and 3 take the default branch, and
            // CoreInformationTypeValue also reports them as out of range.
            var s = CoreInformationType switch
            {
                0 => "No Angular Information is relevant for the core type.",
                1 => "Core Has Angular Information.",
                _ => "Core Information Type was not a valid value.",
            };
            return s + Environment.NewLine + Environment.NewLine + $"X Coordinate is: {X_Coordinate}";
        }
    }

    /// <summary>
    /// The mask clears bits 14 and 15 and keeps the rest, so 0x4123 gives 0x0123 = 291.
    /// </summary>
    public uint X_Coordinate => (uint)(NumericValue & ~0xC000);

    public override void Test()
    {
        base.Test();
        if (OverrideData != null)
        {
            return;
        }

        // The type result is always added before the coordinate result, so the order in Results is
        // fixed.
        Results.Add(CoreInformationTypeValue());
        Results.Add(XCoordinateValue());
    }

    private Result CoreInformationTypeValue() =>
        AssertTest.InclusiveRange(eLevel.L1, "Core Information Type Value", CoreInformationType, 0u, 1u);

    private Result XCoordinateValue() =>
        AssertTest.InclusiveRange(eLevel.L1, "X Coordinate Value", X_Coordinate, 0u, 16383u);
}
