/*
 * Accepts a byte array only when every byte passes Ascii.IsAlphabetic with its flag set to true,
 * which the description ties to letters plus spaces. An empty array passes because All is true on
 * no elements.
 */
using System;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes
{
    public class Alphabetic : CharacterType
    {
        #region Public Properties

        public override string Description
        {
            get
            {
                return "Alphabetic, including the 26 English letters (upper and lower case) and spaces";
            }
        }

        #endregion

        #region Public Methods

        public override Boolean BytesAreOfType(byte[] bytes)
        {
            return bytes.ToList().All(b => PELSALIO.Library.Ascii.IsAlphabetic(b, true));
        }

        #endregion
    }
}
