/*
 * Extends the 2011 RPS description and replaces only the character rule, lowering the minimum
 * length from 11 to 7 while keeping the 1188 maximum and the same two extra bytes. The field
 * number, mnemonic, condition and value test are all inherited unchanged.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_373_RPS_2013 : Info_09_373_RPS_2011
    {
        #region Public properties

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                uint minimumLength = 7;
                uint? maximumLength = 1188;

                byte[] allowedBytes = new byte[] { 44, 45 };

                Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.CharacterType characterType = new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.NumericSpecial(allowedBytes);

                return new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(minimumLength, maximumLength, characterType);
            }
        }

        #endregion
    }
}
