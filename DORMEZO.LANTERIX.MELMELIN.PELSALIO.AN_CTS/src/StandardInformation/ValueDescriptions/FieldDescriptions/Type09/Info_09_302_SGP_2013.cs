/*
 * Overrides only the character format of Info_09_302_SGP_2011: text of 11 to 1188 characters made
 * of digits plus two separators. The value rule and all other members stay as inherited.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
	//2013 Change: Allowable digits of sign and decimal have increased from (1,2) to (4,4)
	public class Info_09_302_SGP_2013 : Info_09_302_SGP_2011
	{
		override public CharacterConstraints CharFormat
		{
			get
			{
				// Identical to the ROP format. Comma and hyphen are the only non-digit bytes
				// NumericSpecial is given, and the size bounds are 11 and 1188.
				return new CharacterConstraints(11, 1188, new NumericSpecial(new byte[] { (byte)',', (byte)'-' }));
			}
		}
	}
}
