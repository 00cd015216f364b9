/*
 * Maps an encoding name to one of four enum values, matching case-insensitively and returning
 * Other for any name it does not recognise.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Enumerations
{
    public class XmlEncoding
    {
        public enum eXmlEncoding
        {
            UTF8,UTF16,UTF32,Other
        }

        public eXmlEncoding GetEncoding(string enc)
        {
            // The name must not be null; lowercasing makes "UTF-8" and "utf-8" both give UTF8,
            // while a spelling without the hyphen, such as "utf8", falls through to Other.
            switch (enc.ToLower())
            {
                case "utf-8":
                    return eXmlEncoding.UTF8;
                case "utf-16":
                    return eXmlEncoding.UTF16;
                case "utf-32":
                    return eXmlEncoding.UTF32;
                default:
                    return eXmlEncoding.Other;
            }
        }
    }
}
