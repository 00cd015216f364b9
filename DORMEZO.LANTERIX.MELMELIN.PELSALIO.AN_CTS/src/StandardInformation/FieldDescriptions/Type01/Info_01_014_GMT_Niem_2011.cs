using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01
{
    /// <summary>
    /// NIEM form of the transaction GMT (1.014): the XML date-time is 20 characters wide, with the
    /// UTC separators as specials, as in the NIEM form of field 902.
    /// </summary>
    public class Info_01_014_GMT_Niem_2011 : Info_01_014_GMT_2011
    {
        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(20, 20, new NumericSpecial(CharTypeSpecial.UtcChars())); }
        }
    }
}
