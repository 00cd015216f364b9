using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;

#nullable enable

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.ExtendedDataTypes.VendorDefinedArea;

/// <summary>
/// A Vendor Defined Area within the ISO/IEC 19794-4-2011 standard.
/// </summary>
public class VendorDefinedArea : Binary.Classes.ExtendedData
{
    /// <summary>
    /// Instantiates a Vendor Defined Area.
    /// </summary>
    public VendorDefinedArea()
    { }

    /// <summary>
    /// Instantiates a Vendor Defined Area with the given data at the specified index.
    /// </summary>
    /// <param name="data">The data that is being parsed.</param>
    /// <param name="index">The current index of the data.</param>
    public VendorDefinedArea(byte[] data, ulong index)
        => Parse(data, index);

    /// <inheritdoc/>
    public sealed override void Parse(byte[] data, ulong index)
    {
        // Fields are read in order from index + Length, and Length grows as each field is added,
        // so the order here is the on-disk order.
        Fields.Add(new TypeIdentificationCode(data, index + Length));
        // Kept in a local because its value sizes the next field.
        LengthOfData lengthOfData = new(data, index + Length);
        Fields.Add(lengthOfData);
        // The claimed block length includes the 2-byte type code and 2-byte length field, so the
        // vendor payload takes that length less those 4 bytes.
        Fields.Add(new Fields.VendorDefined(data, index + Length, Math.Max(lengthOfData.NumericValue, 4u) - 4));
    }
}
