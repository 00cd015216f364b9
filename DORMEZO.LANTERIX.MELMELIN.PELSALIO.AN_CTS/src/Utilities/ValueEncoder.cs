/*
 * Converts between byte arrays and strings for each eCharacterEncoding value, returning true and
 * the converted value for the cases it handles. Any other value gives false with an empty string
 * or empty array. Binary is shown as a hex string, and UTF16 uses Encoding.Unicode, which is
 * little-endian.
 */
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations.CharacterEncoding;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities
{
    public class ValueEncoder
    {
        public bool EncodedBytesToString(byte[] bytes, eCharacterEncoding enc, out string str)
        {
            switch (enc)
            {
                case eCharacterEncoding.ASCII:
                    // ASCII uses the library's Ascii helper, not Encoding.ASCII.
                    str = Ascii.ToString(bytes);
                    return true;
                case eCharacterEncoding.Binary:
                    str = bytes.ByteArrayToHexString();
                    return true;
                case eCharacterEncoding.UTF8:
                    str = Encoding.UTF8.GetString(bytes);
                    return true;
                case eCharacterEncoding.UTF16:
                    str = Encoding.Unicode.GetString(bytes);
                    return true;
                case eCharacterEncoding.UTF32:
                    str = Encoding.UTF32.GetString(bytes);
                    return true;
                default:
                    str = string.Empty;
                    return false;
            }
        }

        public bool StringToEncodedBytes(string strToBytes, eCharacterEncoding enc, out byte[] bytes)
        {
            switch (enc)
            {
                case eCharacterEncoding.ASCII:
                    // Only the ASCII case passes on the helper's own success value; every other
                    // handled case returns true.
                    return strToBytes.CharactersInStringToAsciiBytes(out bytes);
                case eCharacterEncoding.Binary:
                    // Binary expects the string to be hex text, the form EncodedBytesToString
                    // produces for Binary.
                    bytes = strToBytes.HexStringToByteArray();
                    return true;
                case eCharacterEncoding.UTF8:
                    bytes = Encoding.UTF8.GetBytes(strToBytes);
                    return true;
                case eCharacterEncoding.UTF16:
                    bytes = Encoding.Unicode.GetBytes(strToBytes);
                    return true;
                case eCharacterEncoding.UTF32:
                    bytes = Encoding.UTF32.GetBytes(strToBytes);
                    return true;
                default:
                    bytes = new byte[0];
                    return false;
            }
        }
    }
}
