using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Properties;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

#nullable enable

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.ExtendedDataTypes.CommentArea.Fields;

/// <summary>
/// The Comment field within all children of this type.
/// </summary>
public class Comment : Field
{
    /// <summary>
    /// Instantiates a Comment Field.
    /// </summary>
    public Comment()
    {
        FieldName = "Comment";
        MinLength = 1;
        // Between 1 and 65535 bytes.
        MaxLength = 65535;
        SpecialType = eSpecial.None;
    }

    /// <summary>
    /// Instantiates a Comment Field with the given data at the specified index.
    /// </summary>
    /// <param name="data">The data that is being parsed.</param>
    /// <param name="index">The current index of the data.</param>
    /// <param name="length">The claimed length of the field.</param>
    public Comment(byte[] data, ulong index, ulong length)
    {
        FieldName = "Comment";
        MinLength = 1;
        MaxLength = 65535;
        SpecialType = eSpecial.None;

        // Reads exactly the claimed length.
        Data = Parse(data, index, length);
    }

    /// <inheritdoc/>
    public override void Test()
    {
        base.Test();

        if (OverrideData is not null)
            return;

        Results.Add(Value());
    }

    private static Result Value()
    {
        // Comment text is reported only, never validated.
        return AssertTest.Opaque(eLevel.L1, "Value", Resources.Opaque);
    }
}
