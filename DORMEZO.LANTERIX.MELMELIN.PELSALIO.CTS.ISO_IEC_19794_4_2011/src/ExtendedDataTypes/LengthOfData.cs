using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Properties;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

#nullable enable

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.ExtendedDataTypes;

/// <summary>
/// The Length of Data field within all children of this type.
/// </summary>
public class LengthOfData : Field
{
    /// <summary>
    /// Instantiates a Length of Data Field.
    /// </summary>
    public LengthOfData()
    {
        // A fixed two-byte unsigned integer, read as a big or little endian value by the base
        // Field parsing.
        FieldName = "Length of Data";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.ExtendedDataAreaLength;
    }

    /// <summary>
    /// Instantiates a Length of Data Field with the given data at the specified index.
    /// </summary>
    /// <param name="data">The data that is being parsed.</param>
    /// <param name="index">The current index of the data.</param>
    public LengthOfData(byte[] data, ulong index)
    {
        FieldName = "Length of Data";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.ExtendedDataAreaLength;

        // Parse reads at the given index; the enclosing block passes index + Length, so each field
        // begins where the previous one ended.
        Data = Parse(data, index);
    }

    /// <inheritdoc/>
    public override string DataValueContext
    {
        get
        {
            // Plural suffix for the display text: 1 gives "1 byte.", any other count, including 0,
            // gives "2 bytes." style wording.
            string s = (NumericValue == 1) ? string.Empty : "s";

            return $"{NumericValue} byte{s}.";
        }
    }

    /// <inheritdoc/>
    public override void Test()
    {
        base.Test();

        // When the value was overridden, only the base checks run and the range result is not
        // added.
        if (OverrideData is not null)
            return;

        Results.Add(Value());
    }

    private Result Value()
    {
        string assertion = $"{ISO_IEC_19794_4.GetFormattedAssertion("25.1")}: {TestType.WithinRange}";

        // The lower bound of 4 allows for the type code and this length field themselves, so a
        // block claiming fewer than 4 bytes fails.
        return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 4u, 65535u, true);
    }
}
