/*
 * Alphanumeric check for the An2K13 variant that passes false to the library test.
 */
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes
{
    public class Alphanumeric_An2K13 : CharacterType
    {
        public override string Description
        {
            get { return "Alphanumeric, including the 26 English letters (upper and lower case), and numeric digits 0 through 9"; }
        }

        /// <summary>
        /// Differs from Alphanumeric only in passing false here, and its description drops spaces.
        /// Every byte must pass, so an empty array passes.
        /// </summary>
        public override bool BytesAreOfType(byte[] bytes)
        {
            return
                bytes.All(
                    b =>
                    DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Ascii.IsAlphaNumeric(b,
                                                                      false));
        }
    }
}
