using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.Fields.Header;

/// <summary>
/// This class represents field 3.1 - Record Length from ISO_IEC_19794_4.
/// </summary>
public class RecordLength : Field {
    /// <summary>
    ///     Default constructor.
    /// </summary>
    public RecordLength() {
        FieldName = "Record Length";
        MinLength = 4;
        MaxLength = 4;
        // The RecordLength special type marks this as the whole-record size for other parts of the
        // record.
        SpecialType = eSpecial.RecordLength;
    }

    /// <summary>
    ///     Create a class with Binary data input.
    /// </summary>
    /// <param name="data">data from bytes</param>
    /// <param name="index">index to start at</param>
    public RecordLength(byte[] data, ulong index) : this() {
        Data = Parse(data, index);
    }

    public override string DataValueContext => $"{NumericValue} byte{(NumericValue == 1 ? string.Empty : "s")}.";

    /// <summary>
    ///     Run through test assertions.
    /// </summary>
    public override void Test() {
        base.Test();

        if (OverrideData != null) return;

        Results.Add(Value());
    }

    private Result Value() {
        string assertion = ISO_IEC_19794_4.GetFormattedAssertion("3.1") + @": " + TestType.WithinRange;
        // The lower bound of 57 is the same figure subtracted in the image length limits. The
        // upper bound is the largest 32-bit value, so only values below 57 fail.
        return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 57u, UInt32.MaxValue, true);
    }
}
