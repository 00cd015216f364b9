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
/// This class represents field 24 - Image Data from ISO_IEC_19794_4.
/// </summary>
public class ImageData : Field {
    /// <summary>
    ///     Default constructor.
    /// </summary>
    public ImageData() {
        // There is no ToXElement for the length field. The image bytes themselves are exported
        // here.
        FieldName = "Finger/Palm Image Data";
        MinLength = 1;
        // This matches the ImageDataLength upper bound, uint.MaxValue − 57.
        MaxLength = UInt32.MaxValue - 57;
        SpecialType = eSpecial.Image;
    }

    /// <summary>
    ///     Create a class with Binary data input.
    /// </summary>
    /// <param name="data">data from bytes</param>
    /// <param name="index">index to start at</param>
    /// <param name="length"></param>
    public ImageData(byte[] data, ulong index, ulong length) : this() {
        // The length is supplied by the caller rather than fixed, unlike the other fields. It is
        // expected to come from the preceding Image Data Length field.
        Data = Parse(data, index, length);
    }

    public override XElement ToXElement() {
        // The bytes are Base64-encoded so the binary image can sit in XML text. Every 3 input
        // bytes become 4 characters, so 300 bytes become 400 characters.
        string b64 = EncodeBase64();

        return Xml_Writer.MakeElement(Xml_Namespace.FingerImageRecord.Prefix, "FingerImageData", Xml_Namespace.FingerImageRecord.Uri, b64);
    }

    private string EncodeBase64() {
        return Convert.ToBase64String(Data);
    }
}
