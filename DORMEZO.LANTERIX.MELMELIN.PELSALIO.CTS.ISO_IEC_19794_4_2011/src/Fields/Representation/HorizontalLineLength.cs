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
/// This class represents field 21 - Horizontal Line Length from ISO_IEC_19794_4.
/// </summary>
public class HorizontalLineLength : Field {
    /// <summary>
    ///     Default constructor.
    /// </summary>
    public HorizontalLineLength() {
        FieldName = "Horizontal Line Length";
        MinLength = 2;
        MaxLength = 2;
        // The Width special type marks this field as the image width for other parts of the
        // record.
        SpecialType = eSpecial.ImageWidth;
    }

    /// <summary>
    ///     Create a class with Binary data input.
    /// </summary>
    /// <param name="data">data from bytes</param>
    /// <param name="index">index to start at</param>
    public HorizontalLineLength(byte[] data, ulong index) : this() {
        Data = Parse(data, index);
    }

    /// <summary>
    /// Pixel count per row. Singular wording is used only for exactly 1.
    /// </summary>
    public override string DataValueContext => $"{NumericValue} pixel{(NumericValue == 1 ? string.Empty : "s")} per horizontal line.";

    /// <summary>
    ///     Run through test assertions.
    /// </summary>
    public override void Test() {
        base.Test();

        if (OverrideData != null) return;

        // Opaque result: the width is not bounded here.
        Results.Add(Value());
    }

    /// <summary>
    /// Written to XML as the element "Width".
    /// </summary>
    public override XElement ToXElement() => Xml_Writer.MakeElement(Xml_Namespace.FingerImageRecord.Prefix, "Width", Xml_Namespace.FingerImageRecord.Uri, NumericValue);

    private static Result Value() {
        return AssertTest.Opaque(eLevel.L1, "Value", string.Empty);
    }
}
