/*
 * Reuses the inherited 2011 description of this field and changes only its character format, to
 * one to sixteen characters of the Alphabetic_An2K13 type; every other property comes unchanged
 * from the base class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01
{
	public class Info_01_004_TOT_2013 : Info_01_004_TOT_2011
	{
		public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 16, new Alphabetic_An2K13()); } }
	}
}
