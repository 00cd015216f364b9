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
/// This class represents field 7.2 - Scan Spatial Sampling Rate (vertical) from ISO_IEC_19794_4.
/// </summary>
public class ScanSpatialRate_Vert : Field {
    /// <summary>
    ///     Default constructor.
    /// </summary>
    public ScanSpatialRate_Vert() {
        // Two bytes wide, so the value is read as a 16-bit unsigned count of pixels per scale
        // unit.
        FieldName = "Scan Spatial Sampling Rate (vertical)";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.None;
    }

    /// <summary>
    ///     Create a class with Binary data input.
    /// </summary>
    /// <param name="data">data from bytes</param>
    /// <param name="index">index to start at</param>
    public ScanSpatialRate_Vert(byte[] data, ulong index) : this() {
        // Parse reads MinLength bytes starting at index. The default constructor must run first so
        // the length is set before the read.
        Data = Parse(data, index);
    }

    public override string DataValueContext => $"{NumericValue} Vertial pixel{(NumericValue == 1 ? string.Empty : "s")} per scale unit.";

    /// <summary>
    ///     Run through test assertions.
    /// </summary>
    public override void Test() {
        // Base checks run first. An override value then skips this field's own assertion, so only
        // the base results stand.
        base.Test();

        if (OverrideData != null) return;

        // The assertion is Opaque, so this field adds no range or membership rule of its own.
        Results.Add(Value());
    }

    /// <summary>
    /// The number is written as it stands. No unit conversion is done here.
    /// </summary>
    public override XElement ToXElement() => Xml_Writer.MakeElement(Xml_Namespace.FingerImageRecord.Prefix, "ScannerYSpatialSamplingRate", Xml_Namespace.FingerImageRecord.Uri, NumericValue);

    /// <summary>
    /// Error level with an empty detail string. This is a placeholder result, not a value check.
    /// </summary>
    private static Result Value() {
        return AssertTest.Opaque(eLevel.L1, "Value", string.Empty);
    }
}
