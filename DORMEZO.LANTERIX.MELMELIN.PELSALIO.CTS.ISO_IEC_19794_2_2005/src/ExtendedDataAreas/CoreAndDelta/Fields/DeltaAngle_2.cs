/*
 * Models the one-byte second delta angle. It parses the byte at the given index and shows the
 * encoded value with a degree estimate. After the base field tests it adds one result for
 * assertion 41.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.CoreAndDelta.Fields;

public class DeltaAngle_2 : Field
{
    #region Constructors
    public DeltaAngle_2()
    {
        this.FieldName = "Delta - Delta Angle 2";
        // A single byte gives encoded values from 0 to 255.
        this.MinLength = 1;
        this.MaxLength = 1;

        this.SpecialType = Binary.Enumerations.eSpecial.None;
    }

    public DeltaAngle_2(byte[] data, ulong index)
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
            // The degree estimate multiplies the encoded value by 1.40625, so 128 shows as 180 and
            // 255 shows as 358.59375.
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

        // Override data stops the assertion 41 result from being added, leaving only the base test
        // results.
        if (OverrideData != null)
            return;

        Results.Add(Value());
    }

    private static Result Value()
    {
        string assertion = ISO_IEC_19794_2.GetFormattedAssertion("41") + " - All Values Allowed";
        return AssertTest.Opaque(eLevel.L1, assertion, "");
    }
    #endregion
}
