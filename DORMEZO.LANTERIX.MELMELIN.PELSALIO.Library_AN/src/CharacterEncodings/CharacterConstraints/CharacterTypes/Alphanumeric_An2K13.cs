/*
 * Alphanumeric check that passes false to Ascii.IsAlphaNumeric, unlike Alphanumeric, which passes
 * true and whose description adds spaces. Every byte must pass, so an empty array is accepted.
 */
using System;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes
{
    public class Alphanumeric_An2K13 : CharacterType
    {
        #region Public Properties

        public override string Description
        {
            get
            {
                return "Alphanumeric, including the 26 English letters (upper and lower case), and numeric digits 0 through 9";
            }
        }

        #endregion

        #region Public Methods

        public override Boolean BytesAreOfType(byte[] bytes)
        {
            return bytes.ToList().All(b => PELSALIO.Library.Ascii.IsAlphaNumeric(b, false));
        }

        #endregion
    }
}
