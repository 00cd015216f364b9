using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;

#nullable enable

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.ExtendedDataTypes.CommentArea;

/// <summary>
/// The ISO/IEC 19794-4-2011 Comment Area.
/// </summary>
public class CommentArea : Binary.Classes.ExtendedData
{
    /// <summary>
    /// Instantiates a Comment Area.
    /// </summary>
    public CommentArea()
    { }

    /// <summary>
    /// Instantiates a Comment Area with the given data at the specified index.
    /// </summary>
    /// <param name="data">The data that is being parsed.</param>
    /// <param name="index">The current index of the data.</param>
    public CommentArea(byte[] data, ulong index)
        => Parse(data, index);

    /// <inheritdoc/>
    public sealed override void Parse(byte[] data, ulong index)
    {
        // Fields are read in order at index + Length, with Length growing as each field is added.
        Fields.Add(new TypeIdentificationCode(data, index + Length));

        // Add the Length of Data Field
        LengthOfData lengthOfData = new(data, index + Length);
        Fields.Add(lengthOfData);

        // The claimed block length includes the 2-byte type code and 2-byte length field, so the
        // comment takes that length less those 4 bytes.
        Fields.Add(new Fields.Comment(data, index + Length, Math.Max(lengthOfData.NumericValue, 4u) - 4));
    }
}
