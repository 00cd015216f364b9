using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Properties;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

#nullable enable

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.ExtendedDataTypes.VendorDefinedArea.Fields;

/// <summary>
/// The Vendor Defined field within all children of this type.
/// </summary>
public class VendorDefined : Field
{
    /// <summary>
    /// Instantiates a Vendor Defined Field.
    /// </summary>
    public VendorDefined()
    {
        // Between 1 and 65535 bytes, so a block carries at least one payload byte.
        FieldName = "Vendor Defined";
        MinLength = 1;
        MaxLength = 65535;
        SpecialType = eSpecial.None;
    }

    /// <summary>
    /// Instantiates a Vendor Defined Field with the given data at the specified index.
    /// </summary>
    /// <param name="data">The data that is being parsed.</param>
    /// <param name="index">The current index of the data.</param>
    /// <param name="length">The claimed length of the field.</param>
    public VendorDefined(byte[] data, ulong index, ulong length)
    {
        FieldName = "Vendor Defined";
        MinLength = 1;
        MaxLength = 65535;
        SpecialType = eSpecial.None;

        // Reads exactly the claimed length from the index rather than a fixed width.
        Data = Parse(data, index, length);
    }

    /// <inheritdoc/>
    public override void Test()
    {
        base.Test();

        // An overridden value skips the opaque result as well.
        if (OverrideData is not null)
            return;

        Results.Add(Value());
    }

    private static Result Value()
    {
        // The content has no defined structure, so it is only reported, never range checked.
        return AssertTest.Opaque(eLevel.L1, "Value", Resources.Opaque);
    }
}
