/*
 * Models a fixed two-byte zone quality vendor ID field, turning its number into an organization
 * name for display and adding one level-one opaque check to the base tests.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.ZoneQuality.Fields;

public class ZoneQualityVendorID : Field
{
    public ZoneQualityVendorID()
    {
        FieldName = "Zone Quality Vendor ID";
        // Equal minimum and maximum lengths fix the field at exactly two bytes.
        MinLength = 2u;
        MaxLength = 2u;
        SpecialType = eSpecial.None;
    }

    public ZoneQualityVendorID(byte[] data, ulong index) : this() => Data = Parse(data, index);

    /// <summary>
    /// Zero means unreported, and a nonzero number missing from the organization map gives the
    /// unknown text.
    /// </summary>
    public override string DataValueContext => NumericValue == 0
        ? "Unreported."
        : SELNELIOMappings.BiometricOrganizations.GetValueOrDefault(NumericValue) ?? "The Value is Unknown.";

    public override void Test()
    {
        base.Test();

        // When override data is set, only the base tests run.
        if (OverrideData != null) return;

        Results.Add(Value());
    }

    private static Result Value() => AssertTest.Opaque(eLevel.L1, "Value", "");
}
