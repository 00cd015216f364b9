namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// This class represents a character type and supplies a function to validate that
    /// a string of a particular form '0' to '9'
    /// is the correct character type.
    /// </summary>
    public abstract class CharacterType
    {
        /// <summary>
        /// Gets the string characterization of the type.
        /// </summary>
        public abstract string Description { get; }

        /// <summary>
        /// This function determines whether the byte array String[] is valid for this.
        /// </summary>
        /// <param name="bytes">The byte array on which to perform the test.</param>
        /// <returns>True if characters <seealso cref="byte"/> in the array are valid, false otherwise.</returns>
        public abstract bool BytesAreOfType(byte[] bytes);

        /// <summary>
        /// This function determines whether the string str is valid for this.
        /// </summary>
        /// <param name="str">The string on which to perform the test.</param>
        /// <returns>True if the <seealso cref="string"/> is valid, false otherwise.</returns>
        public virtual bool StringIsOfType(string str)
        {
            // A null or empty string leaves this list empty. Each subtype then decides on an empty
            // array; the All-based ones return true.
            var b = new List<byte>();

            if (!string.IsNullOrEmpty(str))
            {
                // Get the string list of all characters
                var sVal = str.ToList().Select(c => c.ToString(System.Globalization.CultureInfo.InvariantCulture)).ToList();

                // Get the byte values by indexing the string list
                var intVals = Ascii.CodePointValueFromStrings(sVal);

                // for every byte, if > 127, the user used improper characters, otherwise add them to the new array.
                foreach (var i in intVals)
                {
                    // Rejecting code points outside 0..127 before the byte cast means the cast
                    // never truncates a wider character into a false match.
                    if (i < 0 || i > 127)
                    {
                        return false;
                    }

                    b.Add((byte)i);
                }
            }

            // Only ASCII bytes reach the subtype test. Multi-byte characters have already caused a
            // false result.
            return this.BytesAreOfType(b.ToArray());
        }
    }
}
