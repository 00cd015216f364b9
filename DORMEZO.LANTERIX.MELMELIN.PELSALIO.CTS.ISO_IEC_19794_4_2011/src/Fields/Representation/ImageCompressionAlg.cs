/*
 * Handles a one-byte compression code. Codes 0 to 6 pass the range test, and each has a
 * description in DataValueContext and a name in XML output. Text output and XML output come from
 * two separate switches, so they must be kept in step whenever a code is added. Codes outside the
 * range get an empty description, but are still written to XML as "None".
 */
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
/// This class represents field 19 - Image Compression Algorithm from ISO_IEC_19794_4.
/// </summary>
public class ImageCompressionAlg : Field {
    /// <summary>
    ///     Default constructor.
    /// </summary>
    public ImageCompressionAlg() {
        FieldName = "Image Compression Algorithm";
        MinLength = 1;
        MaxLength = 1;
        SpecialType = eSpecial.None;
    }

    /// <summary>
    ///     Create a class with Binary data input.
    /// </summary>
    /// <param name="data">data from bytes</param>
    /// <param name="index">index to start at</param>
    public ImageCompressionAlg(byte[] data, ulong index) : this() {
        Data = Parse(data, index);
    }

    /// <summary>
    /// Only codes 0 to 6 have text; any other value, such as 7, returns an empty string and not an
    /// error.
    /// </summary>
    public override string DataValueContext => NumericValue switch {
        0 => "None – No bit-packing.",
        1 => "None – Bit packed.",
        2 => "WSQ.",
        3 => "JPEG (lossy).",
        4 => "JPEG 2000 (lossy).",
        5 => "JPEG 2000 (lossless).",
        6 => "PNG.", 
        _ => string.Empty
    };

    /// <summary>
    ///     Run through test assertions.
    /// </summary>
    public override void Test() {
        base.Test();

        if (OverrideData != null) return;

        // A single range result is added, and only when no OverrideData is set.
        Results.Add(Value());
    }

    /// <summary>
    /// The XML name comes from MapNumericToString, not from the DataValueContext text.
    /// </summary>
    public override XElement ToXElement() => Xml_Writer.MakeElement(Xml_Namespace.FingerImageRecord.Prefix, "ImageCompressionAlgorithmName", Xml_Namespace.FingerImageRecord.Uri, MapNumericToString(NumericValue));
    
    private static string MapNumericToString(uint value) {
        // Codes 4 and 5 both become "JP2", so XML cannot tell lossy from lossless. Any
        // out-of-range code, for example 9, is written as "None", the same as code 0.
        return value switch {
            0 =>  "None",
            1 => "BitPacked",
            2 => "WSQ",
            3 => "JPG",
            4 => "JP2",
            5 => "JP2",
            6 => "PNG",
            _ => "None"
        };
    }

    private Result Value() {
        string assertion = ISO_IEC_19794_4.GetFormattedAssertion("19.1") + @": " + TestType.WithinRange;
        // The inclusive bounds 0 and 6 match exactly the codes that have descriptions.
        return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 0u, 6u);
    }
}
