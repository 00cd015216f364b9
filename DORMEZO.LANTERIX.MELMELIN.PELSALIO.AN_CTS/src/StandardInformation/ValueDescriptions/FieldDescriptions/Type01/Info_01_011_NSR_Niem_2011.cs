/*
 * Overrides only the character format of the inherited NSR description: four to five characters of
 * the NumericSpecial type, with one extra byte value passed to NumericSpecial. All other
 * properties are inherited unchanged.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01
{
	public class Info_01_011_NSR_Niem_2011 : Info_01_011_NSR_2011
	{
		public override CharacterConstraints.CharacterConstraints CharFormat { get { return new CharacterConstraints.CharacterConstraints(4, 5, new NumericSpecial(new byte[] { 0x2E })); } }
	}
}
