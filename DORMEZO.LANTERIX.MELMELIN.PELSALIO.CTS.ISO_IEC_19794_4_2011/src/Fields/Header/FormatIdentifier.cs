/*
 * Holds a fixed four-byte header field. The constructor parses it from a byte array at an offset,
 * and AutoFix and GetTemplate both overwrite it with the one expected byte sequence. Test runs the
 * base checks, then adds two level-1 results: one requiring an exact match with that sequence, and
 * one rejecting the same bytes in reverse order. DataValueContext shows the bytes as ASCII text
 * instead of a number.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.Fields.Header;

/// <summary>
/// This class represents field 1 - Format Identifier from ISO_IEC_19794_4.
/// </summary>
public class FormatIdentifier : Field {
    /// <summary>
    ///     Default constructor.
    /// </summary>
    public FormatIdentifier() {
        FieldName = "Format Identifier";
        // Min and max lengths of 4 fix the field at exactly four bytes.
        MinLength = 4;
        MaxLength = 4;
        SpecialType = eSpecial.None;
    }

    /// <summary>
    ///     Create a class with Binary data input.
    /// </summary>
    /// <param name="data">data from bytes</param>
    /// <param name="index">index to start at</param>
    public FormatIdentifier(byte[] data, ulong index) : this() {
        Data = Parse(data, index);
    }

    /// <summary>
    /// The raw bytes are rendered as text through AsciiLib, not through NumericValue.
    /// </summary>
    public override string DataValueContext => AsciiLib.ToString(Data);

    public override void AutoFix() {
        // This must match the array in Value() byte for byte, or an auto-fixed field would fail
        // its own test.
        Data = [0x46, 0x49, 0x52, 0x00];
    }

    public override void GetTemplate() {
        // A template is simply the auto-fixed value.
        AutoFix();
    }

    /// <summary>
    ///     Run through test assertions.
    /// </summary>
    public override void Test() {
        base.Test();

        // With OverrideData set, only the base results are kept and both checks below are skipped.
        if (OverrideData != null) return;

        Results.Add(Value());
        // The results are added in a fixed order: the value check first, then the byte-order
        // check.
        Results.Add(LittleEndian());
    }

    private Result LittleEndian() {
        string assertion = ISO_IEC_19794_4.GetFormattedAssertion("1.2") + @": " + TestType.NotLittleEndian;
        // These are the expected bytes reversed, so equality means the field was stored in
        // little-endian order, and this assertion fails in that case.
        Byte[] flags = [0x00, 0x52, 0x49, 0x46];
        return AssertTest.NotEqual(eLevel.L1, assertion, Data, flags, true);
    }

    private Result Value() {
        string assertion = ISO_IEC_19794_4.GetFormattedAssertion("1.1") + @": " + TestType.ValueIsExpected;
        Byte[] value = [0x46, 0x49, 0x52, 0x00];
        return AssertTest.Equal(eLevel.L1, assertion, Data, value, true);
    }
}
