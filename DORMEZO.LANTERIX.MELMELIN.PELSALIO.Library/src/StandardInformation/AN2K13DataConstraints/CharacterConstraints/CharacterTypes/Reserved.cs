/*
 * Flags byte data that contains any of the control bytes tested by the two Ascii helpers.
 */
using System.Collections.Generic;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.AN2K13DataConstraints.CharacterConstraints.CharacterTypes
{
    /// <summary>
    /// Character type 'Reserved'
    /// </summary>
    public class Reserved:CharacterType
    {
        /// <summary>
        /// Public, mutable, and not read by BytesAreOfType.
        /// </summary>
        public List<int> ReservedUnicodePoints = new List<int> { 2, 3, 28, 29, 30, 31 };
        public override string Description
        {
            get { return "PELSALIO SP 500-290 Reserved Characters, including characters marked as Reserved in Table 93"; }
        }

        public override bool BytesAreOfType(byte[] bytes)
        {
            // Uses Any, not All. The result is true when at least one reserved byte is present,
            // and an empty array gives false.
            return bytes.Any(Ascii.IsFsGsRsUs) || bytes.Any(Ascii.IsStxEtx);
        }
    }
}
