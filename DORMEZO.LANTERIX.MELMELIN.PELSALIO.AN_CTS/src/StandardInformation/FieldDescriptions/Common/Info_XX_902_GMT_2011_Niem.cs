/*
 * Keeps every rule of the GMT description and changes only the character rule.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
    public class Info_XX_902_GMT_2011_Niem
        : Info_XX_902_GMT_2011
    {
	    public Info_XX_902_GMT_2011_Niem()
        {
        }

	    /// <summary>
	    /// Passes the record type to the base class, whose private property stores it.
	    /// </summary>
	    public Info_XX_902_GMT_2011_Niem(uint recordType)
            : base(recordType)
        {
        }

	    public override CharacterConstraints CharFormat
        {
		    // Uses bounds of 20 and 20 and the special characters from UtcChars, in place of the
		    // base's 15 and Z.
		    get { return new CharacterConstraints(20,20,new NumericSpecial(CharTypeSpecial.UtcChars())); }
	    }
    }
}
