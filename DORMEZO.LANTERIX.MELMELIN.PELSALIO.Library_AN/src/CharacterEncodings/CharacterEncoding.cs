/*
 * Converts between free-form encoding names and the eCharacterEncoding enum, and from the enum
 * back to a display name. GetEncoding ignores case, so "UTF-8" and "utf-8" both give UTF8, while
 * "utf8" or "latin1" fall to Other. The two methods do not round-trip every value: NoneSpecified
 * is named "None Specified", which GetEncoding maps to Other.
 */
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings
{
    public class CharacterEncoding
    {
        public enum eCharacterEncoding
        {
            ASCII,
            Binary,
            UTF8,
            UTF16,
            UTF32,
            Other,
            NoneSpecified
        }

        public eCharacterEncoding GetEncoding(string enc)
        {
            // Null and the empty string both mean no encoding was given; only unrecognised
            // non-empty text becomes Other.
            if (enc == null) return eCharacterEncoding.NoneSpecified;

            switch (enc.ToLower())
            {
                case "ascii":
                    return eCharacterEncoding.ASCII;
                case "binary":
                    return eCharacterEncoding.Binary;
                case "utf-8":
                    return eCharacterEncoding.UTF8;
                case "utf-16":
                    return eCharacterEncoding.UTF16;
                case "utf-32":
                    return eCharacterEncoding.UTF32;
                case "":
                    return eCharacterEncoding.NoneSpecified;
                default:
                    return eCharacterEncoding.Other;
            }
        }

        public string GetEncodingName(eCharacterEncoding enc)
        {
            switch (enc)
            {
                case eCharacterEncoding.ASCII:
                    return "ASCII";
                case eCharacterEncoding.Binary:
                    return "Binary";
                case eCharacterEncoding.UTF8:
                    return "UTF-8";
                case eCharacterEncoding.UTF16:
                    return "UTF-16";
                case eCharacterEncoding.UTF32:
                    return "UTF-32";
                case eCharacterEncoding.NoneSpecified:
                    return "None Specified";
                // Other and any integer cast to the enum without a named member land here.
                default:
                    return "Other";
            }

        }

    }
}
