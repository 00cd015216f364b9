using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.Fields.Representation;

/// <summary>
/// This class represents field 17 - Bit Depth from ISO_IEC_19794_4.
/// </summary>
public class BitDepth : Field {
    /// <summary>
    ///     Default constructor.
    /// </summary>
    public BitDepth() {
        FieldName = "Bit Depth";
        MinLength = 1;
        MaxLength = 1;
        // The BitDepth special type marks this field for callers that look up the image's bit
        // depth.
        SpecialType = eSpecial.ImageBitDepth;
    }

    /// <summary>
    ///     Create a class with Binary data input.
    /// </summary>
    /// <param name="data">data from bytes</param>
    /// <param name="index">index to start at</param>
    public BitDepth(byte[] data, ulong index) : this() {
        // Reads one byte at index.
        Data = Parse(data, index);
    }

    public override string DataValueContext => $"{NumericValue} bit{(NumericValue == 1 ? string.Empty : "s")} per pixel.";

    /// <summary>
    ///     Run through test assertions.
    /// </summary>
    public override void Test() {
        base.Test();

        if (OverrideData != null) return;

        // Only the inclusive 1..16 range is asserted. A value of 0 or 17 fails at Error level.
        Results.Add(Value());
    }

    public override XElement ToXElement() => Xml_Writer.MakeElement(Xml_Namespace.FingerImageRecord.Prefix, "BitDepth", Xml_Namespace.FingerImageRecord.Uri, NumericValue);

    /// <summary>
    /// Assertion "18" is cited here even though the field is numbered 17. The text is kept as
    /// written.
    /// </summary>
    private Result Value() {
        string assertion = ISO_IEC_19794_4.GetFormattedAssertion("18") + @": " + TestType.WithinRange;
        // The bounds are inclusive, so both 1 and 16 pass.
        return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 1u, 16u);
    }
}
