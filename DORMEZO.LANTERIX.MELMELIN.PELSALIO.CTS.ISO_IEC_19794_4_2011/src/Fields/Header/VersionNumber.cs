/*
 * Holds a fixed four-byte version field, following the same parse, auto-fix and two-check test
 * flow as the format identifier. ToXElement also converts Data[1] and Data[2] separately through
 * AsciiLib.ToNumber and writes them as Major and Minor children of a Version element. The record
 * namespace is used for the parent and the common namespace for the children. Data[0] and Data[3]
 * are never read when building XML.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using System;
using System.Globalization;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.Fields.Header;

/// <summary>
/// This class represents field 2 - Version Number from ISO_IEC_19794_4.
/// </summary>
public class VersionNumber : Field {
    /// <summary>
    ///     Default constructor.
    /// </summary>
    public VersionNumber() {
        FieldName = "Version Number";
        // A fixed length of four bytes is what keeps the Data[1] and Data[2] reads in ToXElement
        // inside the array.
        MinLength = 4;
        MaxLength = 4;
        SpecialType = eSpecial.None;
    }

    /// <summary>
    ///     Create a class with Binary data input.
    /// </summary>
    /// <param name="data">data from bytes</param>
    /// <param name="index">index to start at</param>
    public VersionNumber(byte[] data, ulong index) : this() {
        Data = Parse(data, index);
    }

    public override string DataValueContext => AsciiLib.ToString(Data);

    public override void AutoFix() {
        // Must stay identical to the expected array in Value(), so that AutoFix always yields a
        // passing field.
        Data = [0x30, 0x32, 0x30, 0x00];
    }

    public override void GetTemplate() {
        AutoFix();
    }

    /// <summary>
    ///     Run through test assertions.
    /// </summary>
    public override void Test() {
        base.Test();

        // An overridden value skips both the equality check and the byte-order check.
        if (OverrideData != null) return;

        Results.Add(Value());
        Results.Add(LittleEndian());
    }

    public override XElement ToXElement() {
        // Each byte is wrapped in its own one-element array, so major and minor are converted
        // separately and never as one multi-byte number.
        AsciiLib.ToNumber([Data[1]], out UInt32 major);
        AsciiLib.ToNumber([Data[2]], out UInt32 minor);

        XElement element = Xml_Writer.MakeElement(Xml_Namespace.FingerImageRecord.Prefix, "Version", Xml_Namespace.FingerImageRecord.Uri);
        // The invariant culture keeps the number text the same whatever the machine's locale.
        element.Add(Xml_Writer.MakeElement(Xml_Namespace.Common.Prefix, "Major", Xml_Namespace.Common.Uri, major.ToString(CultureInfo.InvariantCulture)));
        element.Add(Xml_Writer.MakeElement(Xml_Namespace.Common.Prefix, "Minor", Xml_Namespace.Common.Uri, minor.ToString(CultureInfo.InvariantCulture)));

        return element;
    }

    private Result LittleEndian() {
        string assertion = ISO_IEC_19794_4.GetFormattedAssertion("2.2") + @": " + TestType.NotLittleEndian;
        // The expected sequence in reverse, so a little-endian write produces a failing result.
        Byte[] value = [0x00, 0x30, 0x32, 0x30];
        return AssertTest.NotEqual(eLevel.L1, assertion, Data, value, true);
    }

    private Result Value() {
        string assertion = ISO_IEC_19794_4.GetFormattedAssertion("2.1") + @": " + TestType.ValueIsExpected;
        Byte[] value = [0x30, 0x32, 0x30, 0x00];
        return AssertTest.Equal(eLevel.L1, assertion, Data, value, true);
    }
}
