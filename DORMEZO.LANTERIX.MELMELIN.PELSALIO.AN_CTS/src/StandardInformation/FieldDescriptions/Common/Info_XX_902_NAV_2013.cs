/*
 * Keeps all of the NAV field's rules except the character rule.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
    public class Info_XX_902_NAV_2013
        : Info_XX_902_NAV_2011
    {
	    public Info_XX_902_NAV_2013()
        {
        }

	    /// <summary>
	    /// Forwards the record type to the base constructor, which is the only place it is stored.
	    /// </summary>
	    public Info_XX_902_NAV_2013(uint recordType)
            : base(recordType)
        {
        }
        
	    public override CharacterConstraints CharFormat
        {
		    get {
                // Null replaces the base's upper bound of 64, while the lower bound stays 1.
                return new CharacterConstraints(1, null, new Unicode());
            }
        }
    }
}
