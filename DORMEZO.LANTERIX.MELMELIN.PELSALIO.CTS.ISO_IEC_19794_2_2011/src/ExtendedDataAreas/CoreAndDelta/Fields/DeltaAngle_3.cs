/*
 * Describes the third one-byte delta angle field. It parses one byte at the given index and
 * reports that byte both as stored and as an estimate in degrees. Unless OverrideData is set, Test
 * adds one L1 result named Value after the base checks.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.CoreAndDelta.Fields;

public class DeltaAngle_3 : Field
{
    public DeltaAngle_3()
    {
        FieldName = "Delta - Delta Angle 3";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = eSpecial.None;
    }

    public DeltaAngle_3(byte[] data,
        ulong index) : this() => Data = Parse(data, index);

    public override string DataValueContext
    {
        get
        {
            // Degrees are the byte times 1.40625 (360/256); a byte of 192 gives 270 degrees.
            return $"Encoded Value: {NumericValue}" + Environment.NewLine + Environment.NewLine +
                   $"Physical Estimate of the angle in degrees: {NumericValue * 1.40625}" + Environment.NewLine + Environment.NewLine +
                   $"({NumericValue} * 1.40625)";
        }
    }

    public override void Test()
    {
        base.Test();
        if (OverrideData != null)
        {
            return;
        }

        Results.Add(Value());
    }

    /// <summary>
    /// Takes no field value, so it never reflects the byte that was parsed.
    /// </summary>
    private static Result Value() => AssertTest.Opaque(eLevel.L1, "Value", "");
}
