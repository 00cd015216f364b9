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
/// This class represents field 8.1 - Image Spatial Sampling Rate (horizontal) from ISO_IEC_19794_4.
/// </summary>
public class ImageSpatialRate_Horiz : Field {
    /// <summary>
    ///     Default constructor.
    /// </summary>
    public ImageSpatialRate_Horiz() {
        // Two bytes, read as a 16-bit unsigned pixel count per scale unit.
        FieldName = "Image Spatial Sampling Rate (horizontal)";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.None;
    }

    /// <summary>
    ///     Create a class with Binary data input.
    /// </summary>
    /// <param name="data">data from bytes</param>
    /// <param name="index">index to start at</param>
    public ImageSpatialRate_Horiz(byte[] data, ulong index) : this() {
        // Parse reads MinLength bytes at index, after this() has set the lengths.
        Data = Parse(data, index);
    }

    /// <summary>
    /// Singular wording is used only when the value is exactly 1. A value of 0 reads "0 Horizontal
    /// pixels".
    /// </summary>
    public override string DataValueContext => $"{NumericValue} Horizontal pixel{(NumericValue == 1 ? string.Empty : "s")} per scale unit.";

    /// <summary>
    ///     Run through test assertions.
    /// </summary>
    public override void Test() {
        // Base checks run first. An override value then stops this field's own assertion from
        // being added.
        base.Test();

        if (OverrideData != null) return;

        Results.Add(Value());
    }

    /// <summary>
    /// The element carries the raw number, just as it was read.
    /// </summary>
    public override XElement ToXElement() => Xml_Writer.MakeElement(Xml_Namespace.FingerImageRecord.Prefix, "ImageXSpatialSamplingRate", Xml_Namespace.FingerImageRecord.Uri, NumericValue);

    /// <summary>
    /// Opaque result: the value is not range-checked here.
    /// </summary>
    private static Result Value() {
        return AssertTest.Opaque(eLevel.L1, "Value", string.Empty);
    }
}
