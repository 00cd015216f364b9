using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.Fields.Representation;

/// <summary>
/// This class represents field 23 - Image Data Length from ISO_IEC_19794_4.
/// </summary>
public class ImageDataLength : Field {
    /// <summary>
    ///     Default constructor.
    /// </summary>
    public ImageDataLength() {
        FieldName = "Image Data Length";
        // Four bytes, read as a 32-bit unsigned byte count.
        MinLength = 4;
        MaxLength = 4;
        SpecialType = eSpecial.None;
    }

    /// <summary>
    ///     Create a class with Binary data input.
    /// </summary>
    /// <param name="data">data from bytes</param>
    /// <param name="index">index to start at</param>
    public ImageDataLength(byte[] data, ulong index) : this() {
        Data = Parse(data, index);
    }

    public override string DataValueContext => $"{NumericValue} byte{(NumericValue == 1 ? string.Empty : "s")}.";

    /// <summary>
    ///     Run through test assertions.
    /// </summary>
    public override void Test() {
        base.Test();

        if (OverrideData != null) return;

        // The range check is the only assertion this field adds.
        Results.Add(Value());
    }

    private Result Value() {
        // The upper bound leaves 57 bytes of headroom below uint.MaxValue. For example, 4294967295
        // − 57 = 4294967238. The same figure is used as ImageData's MaxLength and as the minimum
        // in RecordLength.
        const uint max = uint.MaxValue - 57;
        string assertion = ISO_IEC_19794_4.GetFormattedAssertion("23") + @": " + TestType.WithinRange;
        // The trailing true is passed through to InclusiveRange as given. The lower bound of 0
        // accepts an empty length.
        return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 0u, max, true);
    }
}
