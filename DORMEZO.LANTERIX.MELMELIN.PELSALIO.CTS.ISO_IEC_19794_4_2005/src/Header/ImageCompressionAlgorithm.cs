/*
 * Models the one-byte image compression algorithm header field. The data constructor first chains
 * to the default constructor, so the name and length bounds are set before Parse reads from data
 * at index. DataValueContext turns the numeric value into a readable label. Test runs the base
 * checks and then, unless OverrideData is set, records a range assertion.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2005.Fields.Header;

public class ImageCompressionAlgorithm : Field
{
    #region Construction

    public ImageCompressionAlgorithm()
    {
        this.FieldName = "Image Compression Algorithm";

        this.MinLength = 1;
        this.MaxLength = 1;

        this.SpecialType = eSpecial.None;
    }
    public ImageCompressionAlgorithm(byte[] data, ulong index)
        : this() =>
        Data = Parse(data, index);

    #endregion

    public override string DataValueContext
    {
        get
        {
            // Only codes 0 through 5 have labels, and any other value, such as 6, yields an empty
            // string, matching the range that Value checks.
            switch ((int)NumericValue)
            {
                case 0:
                    return "Uncompressed – No bit-packing.";
                case 1:
                    return "Uncompressed – Bit packed.";
                case 2:
                    return "Compressed - WSQ.";
                case 3:
                    return "Compressed - JPEG.";
                case 4:
                    return "Compressed - JPEG 2000.";
                case 5:
                    return "PNG.";
                default:
                    return string.Empty;
            }
        }
    }
    public override void Test()
    {
        base.Test();

        // When override data is present, the range assertion is skipped and only the base results
        // remain.
        if (OverrideData != null)
            return;
                                            
        Results.Add(Value());
    }

    private Result Value()
    {
        string assertion = ISO_IEC_19794_4.GetFormattedAssertion("13.1") + " - Value Within Range";

        // Both bounds are inclusive, so 5 passes and 6 fails.
        return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 0u, 5u);
    }
}
