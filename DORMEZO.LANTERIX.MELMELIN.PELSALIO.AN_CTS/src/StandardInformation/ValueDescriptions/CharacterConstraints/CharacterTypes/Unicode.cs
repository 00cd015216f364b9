/*
 * Defines a character type that accepts every byte array and string, and adds helpers for finding
 * control characters in them. The string helpers turn each character into a one-character string,
 * get code points for them through Ascii.CodePointValueFromStrings, keep only values from 0 to 127
 * narrowed to bytes, and pass those bytes to the byte-array overloads. The byte-array overloads
 * decide what counts as a control character with Ascii.IsCtrl. GetCtrlCharsStrings turns bytes
 * into readable names with their hex codes. The class keeps no state, so its methods can be called
 * in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes
{
   public class Unicode : CharacterType
    {
        public override string Description
        {
            get
            {
                return "Unicode";
            }
        }

        /// <summary>
        /// Returns true without reading the input, even for a null or empty array, so this type
        /// never rejects content here. Control-character checks are separate calls.
        /// </summary>
        public override bool BytesAreOfType(byte[] str)
        {
            return true;
        }

        public override bool StringIsOfType(string str)
        {
            return true;
        }

        public bool BytesContainCtrlChars(byte[] bytes)
        {
            // An empty array yields false. The result depends only on the bytes that Ascii.IsCtrl
            // accepts.
            return bytes.Any(Ascii.IsCtrl);
        }

        public bool StringContainsCtrlChars(string str)
        {
            // Stays empty for a null or empty string, so the call at the end still gets an array
            // and returns false.
            var bytes = new List<byte>();

            if (!string.IsNullOrEmpty(str))
            {
                //put each character in a list of strings
                var strings = str.ToList().Select(c => c.ToString(System.Globalization.CultureInfo.InvariantCulture)).ToList();

                //get the code point values of the characters
                List<int> codePointValues = Ascii.CodePointValueFromStrings(strings);

                // Each code point is narrowed to a byte, so only 0 to 127 is kept. Code points
                // outside that range are skipped, and the rest of the string is still examined.
                foreach (int i in codePointValues)
                {
                    // these can't be in the letters and numbers
                    if (i < 0 || i > 127)
                        continue;

                    // The range check above makes this cast exact. For example, code point 9
                    // becomes byte 9, while a code point of 200 was skipped before this line.
                    bytes.Add((byte)i);
                }
            }
            
            // The string check goes through the byte overload, so both paths use the same
            // control-character test.
            return BytesContainCtrlChars(bytes.ToArray());
        }

        public List<byte> GetCtrlChars(byte[] bytes)
        {
           // Duplicates and input order are kept here. GetCtrlCharsStrings removes repeats.
           return bytes.Where(Ascii.IsCtrl).ToList();
        }

        public List<byte> GetCtrlChars(string str)
        {
            // Built the same way as in StringContainsCtrlChars. A null or empty string gives an
            // empty list.
            var bytes = new List<byte>();

            if (!string.IsNullOrEmpty(str))
            {
                //put each character in a list of strings
                var strings = str.ToList().Select(c => c.ToString(System.Globalization.CultureInfo.InvariantCulture)).ToList();

                //get the code point values of the characters
                List<int> codePointValues = Ascii.CodePointValueFromStrings(strings);

                // Code points outside 0 to 127 are skipped; the rest go through the
                // control-character filter applied below.
                foreach (int i in codePointValues)
                {
                    // these can't be in the letters and numbers
                    if (i < 0 || i > 127)
                        continue;

                    bytes.Add((byte)i);
                }
            }

            // Only code points from 0 to 127 reach the filter, so the returned bytes are those
            // narrowed values.
            return GetCtrlChars(bytes.ToArray());
        }

        /// <summary>
        /// Adds names only for the byte values listed in the switch. Any other byte adds nothing,
        /// so the result may be shorter than the input.
        /// </summary>
        public List<String> GetCtrlCharsStrings(byte[] bytes)
        {
            var names = new List<String>();

            foreach (var b in bytes)
            {
                switch (b)
                {
                    case 0x00: names.Add("NUL (0x00)");
                        break;
                    case 0x01: names.Add("SOH (0x01)");
                        break;
                    case 0x02:
                        break;
                    case 0x03:
                        break;
                    case 0x04: names.Add("EOT (0x04)");
                        break;
                    case 0x05: names.Add("ENQ (0x05)");
                        break;
                    case 0x06: names.Add("ACK (0x06)");
                        break;
                    case 0x07: names.Add("BEL (0x07)");
                        break;
                    case 0x08: names.Add("BS (0x08)");
                        break;
                    case 0x09: names.Add("HT (0x09)");
                        break;
                    case 0x0A: names.Add("LF (0x0A)");
                        break;
                    case 0x0B: names.Add("VT (0x0B)");
                        break;
                    case 0x0C: names.Add("FF (0x0C)");
                        break;
                    case 0x0D: names.Add("CR (0x0D)");
                        break;
                    case 0x0E: names.Add("SO (0x0E)");
                        break;
                    case 0x0F: names.Add("SI (0x0F)");
                        break;
                    case 0x10: names.Add("DLE (0x10)");
                        break;
                    case 0x11: names.Add("DC1 (0x11)");
                        break;
                    case 0x12: names.Add("DC2 (0x12)");
                        break;
                    case 0x13: names.Add("DC3 (0x13)");
                        break;
                    case 0x14: names.Add("DC4 (0x14)");
                        break;
                    case 0x15: names.Add("NAK (0x15)");
                        break;
                    case 0x16: names.Add("SYN (0x16)");
                        break;
                    case 0x17: names.Add("ETB (0x17)");
                        break;
                    case 0x18: names.Add("CAN (0x18)");
                        break;
                    case 0x19: names.Add("EM (0x19)");
                        break;
                    case 0x1A: names.Add("SUB (0x1A)");
                        break;
                    case 0x1B: names.Add("ESC (0x1B)");
                        break;
                    case 0x7F: names.Add("DEL (0x7F)");
                        break;
                }
            }

            // Distinct keeps the first occurrence of each name in input order. For example, bytes
            // 0x0A, 0x0D, 0x0A give "LF (0x0A)" and then "CR (0x0D)".
            return names.Distinct().ToList();
        }
    }
}
