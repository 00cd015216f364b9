/*
 * Converts raw bytes to text or an unsigned integer, and text back to bytes, according to an
 * eCharacterEncoding chosen by the caller. The two string methods mirror each other case for case,
 * and EncodedBytesToUint builds on EncodedBytesToString. Each method reports through its bool
 * whether the encoding was handled; Other and NoneSpecified always yield false with an empty
 * result.
 */
using System;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings
{
    public class ValueEncoder
    {
        public bool EncodedBytesToString(byte[] bytes, CharacterEncoding.eCharacterEncoding enc, out string str)
        {
            switch (enc)
            {
                case CharacterEncoding.eCharacterEncoding.ASCII:
                    str = Ascii.ToString(bytes);
                    return true;
                case CharacterEncoding.eCharacterEncoding.Binary:
                    // Binary is not decoded as text; the bytes go to the Hex helper instead.
                    str = Hex.ByteArrayToHexString(bytes, "");
                    return true;
                case CharacterEncoding.eCharacterEncoding.UTF8:
                    str = Encoding.UTF8.GetString(bytes);
                    return true;
                case CharacterEncoding.eCharacterEncoding.UTF16:
                    // Encoding.Unicode is little-endian UTF-16.
                    str = Encoding.Unicode.GetString(bytes);
                    return true;
                case CharacterEncoding.eCharacterEncoding.UTF32:
                    str = Encoding.UTF32.GetString(bytes);
                    return true;
            }
            // Reached for Other, NoneSpecified or any undefined value; C# requires the out string
            // to be assigned even on failure.
            str = String.Empty;
            return false;

        }

        public bool EncodedBytesToUint(byte[] bytes, CharacterEncoding.eCharacterEncoding enc, out uint uVal)
        {

            // Binary bytes are handed to ByteUtilities as a number rather than read as digits.
            if (enc == CharacterEncoding.eCharacterEncoding.Binary)
            {
                return ByteUtilities.UnsignedValue(bytes, out uVal);
            }
            string data;
            bool status = EncodedBytesToString(bytes, enc, out data);
            if (!status)
            {
                uVal = 0;
                return false;
            }
            // Text encodings are read as decimal digits: ASCII bytes 0x34 0x32 decode to "42" and
            // parse to 42, while "-1", "4294967296" or empty text make TryParse return false with
            // uVal set to 0.
            return UInt32.TryParse(data, out uVal);
        }
        public bool StringToEncodedBytes(string strToBytes, CharacterEncoding.eCharacterEncoding enc, out byte[] bytes)
        {
            switch (enc)
            {
                case CharacterEncoding.eCharacterEncoding.ASCII:
                    return Ascii.CharactersInStringToAsciiBytes(strToBytes, out bytes);
                case CharacterEncoding.eCharacterEncoding.Binary:
                    bytes = Hex.HexStringToByteArray(strToBytes);
                    return true;
                case CharacterEncoding.eCharacterEncoding.UTF8:
                    bytes = Encoding.UTF8.GetBytes(strToBytes);
                    return true;
                case CharacterEncoding.eCharacterEncoding.UTF16:
                    bytes = Encoding.Unicode.GetBytes(strToBytes);
                    return true;
                case CharacterEncoding.eCharacterEncoding.UTF32:
                    bytes = Encoding.UTF32.GetBytes(strToBytes);
                    return true;
            }
            // Unsupported encodings give an empty array rather than null.
            bytes = new byte[0];
            return false;
        }
    }
}
