/*
 * Converts between the encoding enum and its display names. GetEncoding matches names without
 * regard to case and maps null or unknown text to Invalid, while GetEncodingName returns an empty
 * string for Invalid. For example, "XML" becomes Xml, which maps back to "XML".
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations
{
    public class AnsiPelsalioStandardEncodings
    {
        /// <summary>
        /// The implicit values are Traditional 0, Xml 1, NiemXml 2 and Invalid 3.
        /// </summary>
        public enum eEncoding
        {
            Traditional = 0,
            Xml,
            NiemXml,
            Invalid
        }

        public string GetEncodingName(eEncoding enc)
        {
            string encoding;

            switch (enc)
            {
                case eEncoding.Traditional:
                    encoding = "Traditional";
                    break;
                case eEncoding.Xml:
                    encoding = "XML";
                    break;
                case eEncoding.NiemXml:
                    encoding = "Niem-Encoded XML";
                    break;
                // Invalid, and any value cast from an out-of-range integer, give an empty string.
                default:
                    encoding = string.Empty;
                    break;
            }

            return encoding;
        }

        public eEncoding GetEncoding(string enc)
        {
            if (enc == null)
            {
                return eEncoding.Invalid;
            }

            // ToLower uses the current culture, and the cases below are written in lower case to
            // match its output.
            switch (enc.ToLower())
            {
                case "traditional":
                    return eEncoding.Traditional;
                case "xml":
                    return eEncoding.Xml;
                case "niem-encoded xml":
                    return eEncoding.NiemXml;
                default:
                    return eEncoding.Invalid;
            }
        }
    }
}
