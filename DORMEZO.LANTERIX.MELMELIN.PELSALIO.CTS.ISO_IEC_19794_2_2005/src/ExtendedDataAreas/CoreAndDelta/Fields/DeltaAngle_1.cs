/*
 * Models the one-byte first delta angle of a core and delta extended data area. It parses its byte
 * at the given index and shows the encoded value with a degree estimate. After the base field
 * tests it adds one result for assertion 40.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.CoreAndDelta.Fields;

public class DeltaAngle_1 : Field
{
    #region Constructors
    public DeltaAngle_1()
    {
        this.FieldName = "Delta - Delta Angle 1";
        // Exactly one byte is read, so the encoded value runs from 0 to 255.
        this.MinLength = 1;
        this.MaxLength = 1;

        this.SpecialType = Binary.Enumerations.eSpecial.None;
    }

    public DeltaAngle_1(byte[] data, ulong index)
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
            // Each unit counts as 1.40625 degrees, so an encoded 64 shows as 90 and 255 shows as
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

        // When override data is set, only the base tests run and no assertion 40 result is added.
        if (OverrideData != null)
            return;

        Results.Add(Value());
    }

    private static Result Value()
    {
        string assertion = ISO_IEC_19794_2.GetFormattedAssertion("40") + " - All Values Allowed";
        return AssertTest.Opaque(eLevel.L1, assertion, "");
    }

    #endregion
}
