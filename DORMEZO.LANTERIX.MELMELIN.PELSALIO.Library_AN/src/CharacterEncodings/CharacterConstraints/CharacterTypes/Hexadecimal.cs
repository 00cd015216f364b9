/*
 * Accepts a byte array only when Ascii.IsHex holds for every byte; the description limits this to
 * digits and uppercase A to F. An empty array is accepted because All is true on no elements.
 */
using System;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes
{
    public class Hexadecimal : CharacterType
    {
        #region Public Properties

        public override string Description
        {
            get
            {
                return "Hexadecimal, including numeric digits 0 through 9 and the uppercase English letters A through F";
            }
        }

        #endregion

        #region Public Methods

        public override Boolean BytesAreOfType(byte[] bytes)
        {
            return bytes.ToList().All(PELSALIO.Library.Ascii.IsHex);
        }


        #endregion
    }
}
