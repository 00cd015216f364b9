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
/// This class represents field 8.2 - Image Spatial Sampling Rate (vertical) from ISO_IEC_19794_4.
/// </summary>
public class ImageSpatialRate_Vert : Field {
    /// <summary>
    ///     Default constructor.
    /// </summary>
    public ImageSpatialRate_Vert() {
        // Two bytes, read as a 16-bit unsigned pixel count per scale unit.
        FieldName = "Image Spatial Sampling Rate (vertical)";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.None;
    }

    /// <summary>
    ///     Create a class with Binary data input.
    /// </summary>
    /// <param name="data">data from bytes</param>
    /// <param name="index">index to start at</param>
    public ImageSpatialRate_Vert(byte[] data, ulong index) : this() {
        // Parse reads MinLength bytes at index, after this() has set the lengths.
        Data = Parse(data, index);
    }

    public override string DataValueContext => $"{NumericValue} Vertical pixel{(NumericValue == 1 ? string.Empty : "s")} per scale unit.";

    /// <summary>
    ///     Run through test assertions.
    /// </summary>
    public override void Test() {
        // Base checks run first. When an override value is present, this field's own assertion is
        // skipped.
        base.Test();

        if (OverrideData != null) return;

        Results.Add(Value());
    }

    /// <summary>
    /// The element carries the raw number, just as it was read.
    /// </summary>
    public override XElement ToXElement() => Xml_Writer.MakeElement(Xml_Namespace.FingerImageRecord.Prefix, "ImageYSpatialSamplingRate", Xml_Namespace.FingerImageRecord.Uri, NumericValue);

    /// <summary>
    /// Opaque result: the value is not range-checked here.
    /// </summary>
    private static Result Value() {
        return AssertTest.Opaque(eLevel.L1, "Value", string.Empty);
    }
}
