/*
 * Holds the variable-length image bytes of a representation. Their length is given by the caller,
 * and the XML output is a base64 string.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Representation
{
    public class ImageData : Field
    {
        public ImageData()
        {
            FieldName = "Finger/Palm Image Data";
            MinLength = 1;
            MaxLength = 4294967238;
            SpecialType = Binary.Enumerations.eSpecial.Image;
        }

        /// <summary>
        /// Takes an explicit length, unlike the fixed-size fields, since MinLength and MaxLength
        /// here only bound the size rather than fix it.
        /// </summary>
        public ImageData(byte[] data, ulong index, ulong length)
            : this()
        {
            Data = Parse(data, index, length);
        }

        public override System.Xml.XmlElement ToXmlElement(System.Xml.XmlDocument doc)
        {
            string s = EncodeBase64();
            return Library.XML.Xml_Writer.MakeElement(doc, XmlDefinitions.FingerImageRecord.Prefix,
                "FingerImageData", XmlDefinitions.FingerImageRecord.Uri, s);
        }

        private string EncodeBase64()
        {
            // Every three bytes become four padded characters, so a 10-byte image yields 16
            // characters.
            return Convert.ToBase64String(Data);
        }
    }
}
