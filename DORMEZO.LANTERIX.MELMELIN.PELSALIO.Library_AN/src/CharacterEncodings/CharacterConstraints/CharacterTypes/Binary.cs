/*
 * Places no restriction on content: the byte check and the string check both return true for any
 * input without looking at it.
 */
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes
{
    public class Binary : CharacterType
    {
        #region Public Properties

        public override string Description
        {
            get
            {
                return "Binary";
            }
        }
        #endregion

        #region Public Methods

        public override Boolean BytesAreOfType(byte[] bytes)
        {
            return true;
        }

        /// <summary>
        /// Overridden because the base StringIsOfType rejects characters above 127, which would
        /// otherwise fail here.
        /// </summary>
        public override Boolean StringIsOfType(String str)
        {
            return true;
        }

        #endregion
    }
}
