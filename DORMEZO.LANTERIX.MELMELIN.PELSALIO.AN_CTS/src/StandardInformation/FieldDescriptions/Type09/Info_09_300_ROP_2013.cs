/*
 * Inherits every member of Info_09_300_ROP_2011 and overrides CharFormat alone.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_300_ROP_2013 : Info_09_300_ROP_2011
    {
          public override PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // The minimum length rises from 1 to 11, while the 1188 maximum and the digit,
                // comma and hyphen-minus set stay the same. A one-character value that was valid
                // under the 2011 rule now fails.
                return new CharacterConstraints(11, 1188, new NumericSpecial(new byte[] { ((byte)','), ((byte)CharacterUtilities.HyphenMinus) }));
            }

        }
    }
}
