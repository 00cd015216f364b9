/*
 * Builds an AlphanumericSpecial whose special list is fixed to four ASCII ranges at construction.
 */
using System.Collections.Generic;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.AN2K13DataConstraints.CharacterConstraints.CharacterTypes
{
    /// <summary>
    /// Character type 'AsciiPrintable'
    /// </summary>
    public class AsciiPrintable:AlphanumericSpecial
    {
        /// <summary>
        /// The special bytes are computed once here and stored in the base; later reads of
        /// SpecialByteList do not rebuild them.
        /// </summary>
        public AsciiPrintable() : base(AsciiPrintableNonAlphanumericSpace) { }
        private static byte[] AsciiPrintableNonAlphanumericSpace
        {
            get
            {
                // The four ranges fall around the digits (48–57) and the letters (65–90 and
                // 97–122), which the alphanumeric test already covers.
                var bytes = ByteUtilities.ByteArrayFromRange(33, 47).ToList();
                bytes.AddRange(ByteUtilities.ByteArrayFromRange(58, 64).ToList());
                bytes.AddRange(ByteUtilities.ByteArrayFromRange(91, 96).ToList());
                bytes.AddRange(ByteUtilities.ByteArrayFromRange(123, 126).ToList());
                return bytes.ToArray();
            }
        }
    }
}
