/*
 * Takes all members of Info_09_302_SGP_2011 and overrides CharFormat alone.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_302_SGP_2013 : Info_09_302_SGP_2011
    {
         public override PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // The minimum length goes from 1 to 11, with the 1188 maximum and the character
                // set kept. A ten-character value accepted by the 2011 rule fails here.
                return new CharacterConstraints(11, 1188, new NumericSpecial(new byte[] { ((byte)','), ((byte)CharacterUtilities.HyphenMinus) }));
            }

        }
    }

}
