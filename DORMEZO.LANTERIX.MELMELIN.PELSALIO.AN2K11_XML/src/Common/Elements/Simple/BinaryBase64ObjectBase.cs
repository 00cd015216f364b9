/*
 * Represents a base64-encoded binary data element. The constructor stores the caller's field
 * number and a fixed mnemonic, requires at least one base64 character with no upper limit, and
 * allows white space. The character-type test always reports Ok and leaves that check to schema
 * validation, while GetBinaryImageValue decodes the text into bytes.
 */
using System;
using System.Linq;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    public class BinaryBase64ObjectBase : ValueElement
    {
        public BinaryBase64ObjectBase()
        {

        }

        public BinaryBase64ObjectBase(XmlNode root, uint recType, uint fldNum)
            : base (root, recType, new CharacterConstraints(1, null, new Base64()))
        {
            FieldNumber = fldNum;
            Mnemonic = "DATA";
            // GetBinaryImageValue passes this flag to GetValueString when it reads the text to
            // decode.
            AllowWhiteSpace = true;
        }

        protected override Result TestValue()
        {
            // An empty title is passed through to the shared opaque-value test.
            return ValueElementTests.TestOpaqueValue(this, "");
        }

        protected override Result TestCharType()
        {
            return new Result(Library.Enumerations.eLevel.L1, TestNameFormat(CharTypeTitle), Library.Enumerations.eResult.Ok, "The character type is tested by the schema validation for BinaryBase64Objects.");
        }

        /// <summary>
        /// Gets the base64 encoded string from the XML node and converts it to a byte array.
        /// </summary>
        public bool GetBinaryImageValue(out byte[] imageArray)
        {
            try
            {
                // Any exception from reading or decoding is caught below; this includes
                // Convert.FromBase64String rejecting malformed input with a FormatException.
                string base64String = GetValueString(AllowWhiteSpace);
                imageArray = Convert.FromBase64String(base64String);

                return true;
            }
            catch (Exception)
            {
                // On failure the out array is empty rather than null, so callers can read it
                // directly; the false return is what signals that decoding failed.
                imageArray = new byte[] {};
                return false;
            }
        }

        public static readonly Xml_Information Info = new Xml_Information("BinaryBase64Object",
            Xml_Namespace.Nc);

    }
}
