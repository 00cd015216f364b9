using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes
{
    public class Unicode_An2K13 : CharacterType
    {
        public override string Description
        {
            get { return "Unicode"; }
        }

        public override bool BytesAreOfType(byte[] str)
        {
            return true;
        }

        public override bool StringIsOfType(string str)
        {
            return true;
        }

        /// <summary>
        /// Answers true when at least one byte is a control character. An empty
        /// array therefore gives false.
        /// </summary>
        public bool BytesContainCtrlChars(byte[] bytes)
        {
            return bytes.Any(Ascii.IsCtrl);
        }

        /// <summary>
        /// Null and empty strings reach the byte test with an empty array, so they answer false.
        /// </summary>
        public bool StringContainsCtrlChars(string str)
        {
            List<byte> bytes = new List<byte>();

            if (string.IsNullOrEmpty(str))
            {
                return BytesContainCtrlChars(bytes.ToArray());
            }

            // Each UTF-16 char becomes its own one-character string, so a surrogate pair is looked
            // up as two separate values.
            List<string> ctrlCharacters = str.ToList().Select(c => c.ToString(CultureInfo.InvariantCulture)).ToList();

            List<int> codePointValues = Ascii.CodePointValueFromStrings(ctrlCharacters);

            foreach (int value in codePointValues)
            {
                // Any code point outside 0 to 127 is skipped, and the remaining characters are
                // still looked at.
                if ((value < 0) || (value > 127))
                {
                    continue;
                }

                // The range check above guarantees the value fits in a byte, so this cast never
                // truncates.
                bytes.Add((byte) value);
            }

            return BytesContainCtrlChars(bytes.ToArray());
        }

        /// <summary>
        ///     A011:6.6.4.1 Determined that a string contains control characters.
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns>a list of any such characters </returns>
        public List<byte> GetCtrlChars(byte[] bytes)
        {
            // Unlike the all-bytes test, this keeps every byte that passes the control test, in
            // input order and with repeats.
            return bytes.Where(Ascii.IsCtrl).ToList();
        }

        /// <summary>
        ///     This converts a list of control character bytes into a list of printable, string names/descriptions.
        /// </summary>
        /// <param name="bytes">represents the decimal type byte that corresponds to the list of control character bytes</param>
        /// <returns>a list of printable, string names/descriptions for each control character</returns>
        public List<string> GetCtrlCharsStrings(byte[] bytes)
        {
            // Bytes with no case below add no name, so the result can be shorter than the input.
            // Unmatched bytes include 2, 3 and 28 to 31.
            List<string> ctrlCharStrings = new List<string>();

            foreach (byte b in bytes)
            {
                switch (b)
                {
                    case 0:
                        ctrlCharStrings.Add("NUL (0x00)");
                        break;

                    case 1:
                        ctrlCharStrings.Add("SOH (0x01)");
                        break;

                    case 4:
                        ctrlCharStrings.Add("EOT (0x04)");
                        break;

                    case 5:
                        ctrlCharStrings.Add("ENQ (0x05)");
                        break;

                    case 6:
                        ctrlCharStrings.Add("ACK (0x06)");
                        break;

                    case 7:
                        ctrlCharStrings.Add("BEL (0x07)");
                        break;

                    case 8:
                        ctrlCharStrings.Add("BS (0x08)");
                        break;

                    case 9:
                        ctrlCharStrings.Add("HT (0x09)");
                        break;

                    case 10:
                        ctrlCharStrings.Add("LF (0x0A)");
                        break;

                    case 11:
                        ctrlCharStrings.Add("VT (0x0B)");
                        break;

                    case 12:
                        ctrlCharStrings.Add("FF (0x0C)");
                        break;

                    case 13:
                        ctrlCharStrings.Add("CR (0x0D)");
                        break;

                    case 14:
                        ctrlCharStrings.Add("SO (0x0E)");
                        break;

                    case 15:
                        ctrlCharStrings.Add("SI (0x0F)");
                        break;

                    case 16:
                        ctrlCharStrings.Add("DLE (0x10)");
                        break;

                    case 17:
                        ctrlCharStrings.Add("DC1 (0x11)");
                        break;

                    case 18:
                        ctrlCharStrings.Add("DC2 (0x12)");
                        break;

                    case 19:
                        ctrlCharStrings.Add("DC3 (0x13)");
                        break;

                    case 20:
                        ctrlCharStrings.Add("DC4 (0x14)");
                        break;

                    case 21:
                        ctrlCharStrings.Add("NAK (0x15)");
                        break;

                    case 22:
                        ctrlCharStrings.Add("SYN (0x16)");
                        break;

                    case 23:
                        ctrlCharStrings.Add("ETB (0x17)");
                        break;

                    case 24:
                        ctrlCharStrings.Add("CAN (0x18)");
                        break;

                    case 25:
                        ctrlCharStrings.Add("EM (0x19)");
                        break;

                    case 26:
                        ctrlCharStrings.Add("SUB (0x1A)");
                        break;

                    case 27:
                        ctrlCharStrings.Add("ESC (0x1B)");
                        break;

                    case 127:
                        ctrlCharStrings.Add("DEL (0x7F)");
                        break;
                }
            }

            // Distinct keeps the first occurrence of each name in input order. For example, bytes
            // 10, 13, 10 give "LF (0x0A)" and "CR (0x0D)".
            return ctrlCharStrings.Distinct().ToList();
        }
    }
}
