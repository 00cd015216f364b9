/*
 * Models the one-byte third delta angle. It parses the byte at the given index and reports the
 * encoded value with a degree estimate. After the base field tests it records one result for
 * assertion 42.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.CoreAndDelta.Fields;

public class DeltaAngle_3 : Field
{
    #region Constructors
    public DeltaAngle_3()
    {
        this.FieldName = "Delta - Delta Angle 3";
        // With a length of one byte, the encoded value can only be 0 to 255.
        this.MinLength = 1;
        this.MaxLength = 1;

        this.SpecialType = Binary.Enumerations.eSpecial.None;
    }

    public DeltaAngle_3(byte[] data, ulong index)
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
            // The encoded value is scaled by 1.40625 degrees, so 32 shows as 45 and 255 shows as
            // 358.59375.
            return $"Encoded Value: {NumericValue}" + Environment.NewLine + Environment.NewLine +
            $"Physical Estimate of the angle in degrees: {NumericValue * 1.40625}" + Environment.NewLine + Environment.NewLine +
            $"({NumericValue} * 1.40625)";
        }
    }
    #endregion

    #region Methods
    public override void Test()
    {
        base.Test();

        // If override data is present, the method returns before the assertion 42 result is added.
        if (OverrideData != null)
            return;

        Results.Add(Value());
    }

    private static Result Value()
    {
        string assertion = ISO_IEC_19794_2.GetFormattedAssertion("42") + " - All Values Allowed";
        return AssertTest.Opaque(eLevel.L1, assertion, "");
    }
    #endregion
}
