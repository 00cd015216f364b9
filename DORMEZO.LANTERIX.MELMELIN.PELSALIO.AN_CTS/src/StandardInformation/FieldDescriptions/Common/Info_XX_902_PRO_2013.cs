/*
 * Keeps every rule of the PRO field description except the character rule.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
    public class Info_XX_902_PRO_2013
        : Info_XX_902_PRO_2011
    {
	    public Info_XX_902_PRO_2013()
        {
        }

	    /// <summary>
	    /// Hands the record type to the base class, which stores it and reports it through
	    /// RecordType.
	    /// </summary>
	    public Info_XX_902_PRO_2013(uint recordType)
            : base(recordType)
        {
        }
        
	    public override CharacterConstraints CharFormat
        {
		    get {
                // Null takes the place of the base's upper bound of 255, while the lower bound
                // stays 1.
                return new CharacterConstraints(1, null, new Unicode());
            }
        }
    }
}
