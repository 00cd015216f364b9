/*
 * Abstract base for each character type. A subclass supplies a description and a byte test.
 * StringIsOfType turns a string into ASCII bytes and then hands them to that byte test.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.AN2K13DataConstraints.CharacterConstraints.CharacterTypes
{
    /// <summary>
    /// Character types hierarchy for ANSI/PELSALIO-MELMELIN 1-2011 character constraints tree
    /// </summary>
    public abstract class CharacterType
    {
        public abstract string Description { get; }

        /// <summary>
        /// Each subclass decides how an empty array is treated.
        /// </summary>
        public abstract bool BytesAreOfType(byte[] bytes);

        public virtual bool StringIsOfType(string str)
        {
            var bytes = new List<byte>();
            // A null or empty string goes to BytesAreOfType with zero bytes, so the result depends
            // on the subclass; most subclasses here use All and return true.
            if (string.IsNullOrEmpty(str))
            {
                return BytesAreOfType(bytes.ToArray());
            }

            // Splits the string into one string per char, so a surrogate pair becomes two entries.
            var sValidCharList = str.ToList().Select(c => c.ToString(CultureInfo.InvariantCulture)).ToList();

            var asciiValues = Ascii.CodePointValueFromStrings(sValidCharList);

            foreach (var asciiValue in asciiValues)
            {
                // A value over 127 returns false at once, before the subclass test runs. This
                // check is what makes the byte cast below lossless.
                if (asciiValue < 0 || asciiValue > 127)
                    return false;
                bytes.Add((byte) asciiValue);
            }
            return BytesAreOfType(bytes.ToArray());
        }
    }
}
