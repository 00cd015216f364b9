/*
 * Describes and checks the one-byte core angle field. The data constructor parses one byte at the
 * given index, and DataValueContext turns that byte into a degree estimate. Test runs the base
 * checks and then, unless OverrideData is set, adds one L1 result named Value.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.CoreAndDelta.Fields;

public class CoreAngle : Field
{
    public CoreAngle()
    {
        FieldName = "Core - Core Angle";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = eSpecial.None;
    }

    /// <summary>
    /// Chaining to this() sets the name and the one-byte length limits before Parse runs and its
    /// result is stored in Data.
    /// </summary>
    public CoreAngle(byte[] data,
        ulong index) : this() => Data = Parse(data, index);

    public override string DataValueContext
    {
        // Each step is 360/256 = 1.40625 degrees, so a byte of 64 reads as 90 degrees and 255 as
        // 358.59375.
        get { return $"Encoded Value: {NumericValue}" + Environment.NewLine + Environment.NewLine + $"Physical Estimate of the angle in degrees: {NumericValue*1.40625}" + Environment.NewLine + Environment.NewLine + $"({NumericValue} * 1.40625)"; }
    }

    public override void Test()
    {
        base.Test();
        // When OverrideData is set, only the base results are kept and no field-specific result is
        // added.
        if (OverrideData != null)
        {
            return;
        }

        Results.Add(Value());
    }

    private static Result Value() => AssertTest.Opaque(eLevel.L1, "Value", "");
}
