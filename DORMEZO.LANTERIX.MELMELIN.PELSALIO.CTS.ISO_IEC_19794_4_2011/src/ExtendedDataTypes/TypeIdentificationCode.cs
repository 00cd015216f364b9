using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.ExtendedDataTypes;

/// <summary>
/// This class represents field 24.1 - Type Identification Code from ISO_IEC_19794_4.
/// </summary>
public class TypeIdentificationCode : Field {
    /// <summary>
    ///     Default constructor.
    /// </summary>
    public TypeIdentificationCode() {
        FieldName = "Type Identification Code";
        // Two bytes, read as a 16-bit unsigned code.
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.None;
    }

    /// <summary>
    ///     Create a class with Binary data input.
    /// </summary>
    /// <param name="data">data from bytes</param>
    /// <param name="index">index to start at</param>
    public TypeIdentificationCode(byte[] data, ulong index) : this() {
        Data = Parse(data, index);
    }
    
    /// <summary>
    /// Codes 0–255 are split further. Codes 256–65535 are vendor specific. The "Unknown" branch is
    /// unreachable with 2 bytes.
    /// </summary>
    public override string DataValueContext => NumericValue switch {
        <= 255 => NumericValue switch {
            0x00 => "Reserved by SC 37 for future use.",
            0x01 => "Segmentation.",
            0x02 => "Annotation.",
            _ => "Comment."
        },
        <= 65535 => "Vendor specific extended data.",
        _ => "Unknown"
    };

    /// <summary>
    ///     Run through test assertions.
    /// </summary>
    public override void Test() {
        base.Test();

        if (OverrideData != null) return;

        Results.Add(Value());
    }

    private Result Value() {
        string assertion = ISO_IEC_19794_4.GetFormattedAssertion("24") + @": " + TestType.WithinRange;
        // Inclusive 1..65535: only 0, described as reserved, fails.
        return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 1u, 65535u, true);
    }
}
