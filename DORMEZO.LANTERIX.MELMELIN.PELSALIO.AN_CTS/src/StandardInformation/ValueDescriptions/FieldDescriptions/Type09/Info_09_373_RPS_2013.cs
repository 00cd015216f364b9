/*
 * Overrides only the character format of Info_09_373_RPS_2011: text of 7 to 1188 characters of
 * digits plus comma and hyphen. Every other member is inherited.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
	//2013 Change: Allowable digits of sign and decimal have increased from (1,2) to (4,4)
	public class Info_09_373_RPS_2013 : Info_09_373_RPS_2011
	{
		override public CharacterConstraints CharFormat
		{
			get
			{
				// The minimum is 7 here, while the ROP and SGP formats with the same character set
				// start at 11.
				return new CharacterConstraints(7, 1188, new NumericSpecial(new byte[] { (byte)',', (byte)'-' }));
			}
		}
	}
}
