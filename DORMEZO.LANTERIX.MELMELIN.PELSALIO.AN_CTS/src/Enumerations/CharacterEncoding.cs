/*
 * Converts between the eCharacterEncoding values and text in both directions. GetEncodingName
 * turns a value into a display label. GetEncoding parses text back to a value without regard to
 * case, and any text it does not recognize becomes Other.
 */
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations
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

        /// <summary>
        /// The UTF labels are hyphenated, for example UTF8 gives "UTF-8". Other and any value with
        /// no case of its own fall through to the default and give "Other".
        /// </summary>
        public string GetEncodingName(eCharacterEncoding enc)
        {
            switch (enc)
            {
                case eCharacterEncoding.ASCII: return "ASCII";
                case eCharacterEncoding.Binary: return "Binary";
                case eCharacterEncoding.UTF8: return "UTF-8";
                case eCharacterEncoding.UTF16: return "UTF-16";
                case eCharacterEncoding.UTF32: return "UTF-32";
                case eCharacterEncoding.NoneSpecified: return "None Specified";
                default: return "Other";
            }
        }

        /// <summary>
        /// Null and "" both give NoneSpecified. Matching runs on the lower-cased input, so "UTF-8"
        /// and "utf-8" both give UTF8, but "UTF8" without the hyphen gives Other.
        /// </summary>
        public eCharacterEncoding GetEncoding(string enc)
        {
            if (enc == null)
                return eCharacterEncoding.NoneSpecified;

            switch (enc.ToLower())
            {
                case "ascii": return eCharacterEncoding.ASCII;
                case "binary": return eCharacterEncoding.Binary;
                case "utf-8": return eCharacterEncoding.UTF8;
                case "utf-16": return eCharacterEncoding.UTF16;
                case "utf-32": return eCharacterEncoding.UTF32;
                case "": return eCharacterEncoding.NoneSpecified;
            }
            return eCharacterEncoding.Other;
        }

    }
}
