/*
 * Puts no limit on content, since both type checks return true, but offers helpers that find ASCII
 * control characters. Bytes are tested with Ascii.IsCtrl. Strings are first reduced to their code
 * points from 0 to 127, skipping any others, and then tested the same way. GetCtrlCharsStrings
 * turns control bytes into labels such as "LF (0x0A)" for messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes
{
    public class Unicode : CharacterType
    {
        #region Public Properties

        public override string Description
        {
            get
            {
                return "Unicode";
            }
        }

        #endregion

        #region Public Methods

        public override Boolean BytesAreOfType(byte[] str)
        {
            return true;
        }

        /// <summary>
        /// Overrides the base string check, which would reject characters above 127.
        /// </summary>
        public override Boolean StringIsOfType(String str)
        {
            return true;
        }

        /// <summary>
        /// True as soon as one byte passes IsCtrl. An empty array gives false.
        /// </summary>
        public Boolean BytesContainCtrlChars(byte[] bytes)
        {
            return bytes.ToList().Any(PELSALIO.Library.Ascii.IsCtrl);
        }

        public List<byte> GetCtrlChars(byte[] bytes)
        {
            // Keeps every matching byte in input order, repeats included; duplicates are removed
            // only in GetCtrlCharsStrings.
            return bytes.Where(PELSALIO.Library.Ascii.IsCtrl).ToList();
        }

        public List<byte> GetCtrlChars(String str)
        {
            var bytes = new List<byte>();

            // Null or empty passes an empty array on, which gives an empty list.
            if (String.IsNullOrEmpty(str))
            {
                return GetCtrlChars(bytes.ToArray());
            }

            // Each char is converted to its own one-character string before
            // CodePointValueFromStrings returns the code point values.
            List<string> charString = str.ToList().Select(c => c.ToString(CultureInfo.InvariantCulture)).ToList();

            List<int> valueList = PELSALIO.Library.Ascii.CodePointValueFromStrings(charString);

            foreach (int charValue in valueList.ToList())
            {
                // A code point above 127 is skipped; the rest of the string is still scanned.
                if ((charValue < 0) || (charValue > 127))
                {
                    continue;
                }
                bytes.Add((byte)charValue);
            }

            return GetCtrlChars(bytes.ToArray());
        }

        /// <summary>
        /// Labels come from this switch, not from IsCtrl, so the input need not be filtered first.
        /// Bytes with no case, such as 0x1C to 0x1F, 0x20 to 0x7E and 0x80 upward, add nothing. The
        /// array {0x0D, 0x0A, 0x0D} gives "CR (0x0D)" and "LF (0x0A)".
        /// </summary>
        public List<string> GetCtrlCharsStrings(byte[] bytes)
        {
            var returnValues = new List<string>();

            foreach (byte charValue in bytes.ToList())
            {
                switch (charValue)
                {
                    case 0x00:
                        returnValues.Add("NUL (0x00)");
                        break;
                    case 0x01:
                        returnValues.Add("SOH (0x01)");
                        break;
                    // 0x02 and 0x03 have cases but add no label, so they never appear in the
                    // result.
                    case 0x02:
                        break;
                    case 0x03:
                        break;
                    case 0x04:
                        returnValues.Add("EOT (0x04)");
                        break;
                    case 0x05:
                        returnValues.Add("ENQ (0x05)");
                        break;
                    case 0x06:
                        returnValues.Add("ACK (0x06)");
                        break;
                    case 0x07:
                        returnValues.Add("BEL (0x07)");
                        break;
                    case 0x08:
                        returnValues.Add("BS (0x08)");
                        break;
                    case 0x09:
                        returnValues.Add("HT (0x09)");
                        break;
                    case 0x0A:
                        returnValues.Add("LF (0x0A)");
                        break;
                    case 0x0B:
                        returnValues.Add("VT (0x0B)");
                        break;
                    case 0x0C:
                        returnValues.Add("FF (0x0C)");
                        break;
                    case 0x0D:
                        returnValues.Add("CR (0x0D)");
                        break;
                    case 0x0E:
                        returnValues.Add("SO (0x0E)");
                        break;
                    case 0x0F:
                        returnValues.Add("SI (0x0F)");
                        break;
                    case 0x10:
                        returnValues.Add("DLE (0x10)");
                        break;
                    case 0x11:
                        returnValues.Add("DC1 (0x11)");
                        break;
                    case 0x12:
                        returnValues.Add("DC2 (0x12)");
                        break;
                    case 0x13:
                        returnValues.Add("DC3 (0x13)");
                        break;
                    case 0x14:
                        returnValues.Add("DC4 (0x14)");
                        break;
                    case 0x15:
                        returnValues.Add("NAK (0x15)");
                        break;
                    case 0x16:
                        returnValues.Add("SYN (0x16)");
                        break;
                    case 0x17:
                        returnValues.Add("ETB (0x17)");
                        break;
                    case 0x18:
                        returnValues.Add("CAN (0x18)");
                        break;
                    case 0x19:
                        returnValues.Add("EM (0x19)");
                        break;
                    case 0x1A:
                        returnValues.Add("SUB (0x1A)");
                        break;
                    case 0x1B:
                        returnValues.Add("ESC (0x1B)");
                        break;
                    // DEL is the only label above 0x1B.
                    case 0x7F:
                        returnValues.Add("DEL (0x7F)");
                        break;
                }
            }
            // Remove any duplicate values
            return returnValues.Distinct().ToList();
        }

        /// <summary>
        /// Reduces the string the same way as GetCtrlChars(String), dropping characters above 127,
        /// and hands the remaining bytes to BytesContainCtrlChars.
        /// </summary>
        public Boolean StringContainsCtrlChars(String str)
        {
            var bytes = new List<byte>();

            // Null or empty gives false, because Any on an empty array is false.
            if (String.IsNullOrEmpty(str))
            {
                return BytesContainCtrlChars(bytes.ToArray());
            }

            List<string> charString = str.ToList().Select(c => c.ToString(CultureInfo.InvariantCulture)).ToList();

            List<int> valueList = PELSALIO.Library.Ascii.CodePointValueFromStrings(charString);

            foreach (int charValue in valueList.ToList())
            {
                // As in GetCtrlChars, a non-ASCII code point is skipped.
                if ((charValue < 0) || (charValue > 127))
                {
                    continue;
                }
                bytes.Add((byte)charValue);
            }

            return BytesContainCtrlChars(bytes.ToArray());
        }

        #endregion
    }
}
