/*
 * Describes the first one-byte delta angle field. Parsing reads one byte at the given index, and
 * DataValueContext shows the raw byte and its degree estimate. Test adds one L1 result named Value
 * after the base checks, unless OverrideData is set.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.CoreAndDelta.Fields;

public class DeltaAngle_1 : Field
{
    public DeltaAngle_1()
    {
        FieldName = "Delta - Delta Angle 1";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = eSpecial.None;
    }

    public DeltaAngle_1(byte[] data,
        ulong index) : this() => Data = Parse(data, index);

    public override string DataValueContext
    {
        get
        {
            // The factor 1.40625 is 360/256, so a byte of 128 reads as 180 degrees and 255 as
            // 358.59375.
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
    /// No field value is passed here, so this result does not depend on the parsed byte.
    /// </summary>
    private static Result Value() => AssertTest.Opaque(eLevel.L1, "Value", "");
}
