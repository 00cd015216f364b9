namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// This class supplies a character type that can validate an array of
    /// bytes that are printable ascii.
    /// </summary>
    public class AsciiPrintable : AlphanumericSpecial
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AsciiPrintable"/> class with no special characters.
        /// </summary>
        public AsciiPrintable()
            : base(AsciiPrintableNonAlphanumericSpace)
        {
        }

        /// <summary>
        /// Gets the byte type for all printable ascii values that are not alphanumeric
        /// or a space.
        /// </summary>
        private static byte[] AsciiPrintableNonAlphanumericSpace
        {
            get
            {
                // The four ranges cover the ASCII punctuation between the digit and letter blocks.
                // Together with letters, digits and space from the base type, they make up the
                // printable set.
                var l = ByteUtilities.ByteArrayFromRange(33, 47).ToList();
                l.AddRange(ByteUtilities.ByteArrayFromRange(58, 64).ToList());
                l.AddRange(ByteUtilities.ByteArrayFromRange(91, 96).ToList());
                l.AddRange(ByteUtilities.ByteArrayFromRange(123, 126).ToList());
                return l.ToArray();
            }
        }
    }
}
