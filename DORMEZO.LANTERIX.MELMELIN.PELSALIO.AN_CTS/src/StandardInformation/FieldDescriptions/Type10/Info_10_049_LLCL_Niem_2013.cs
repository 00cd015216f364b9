/*
 * Narrows the LLCL description for a Niem variant. Record type, field number, mnemonic, condition
 * and content description are inherited unchanged, while the character format and value test are
 * replaced.
 */
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
	public class Info_10_049_LLCL_Niem_2013 : Info_10_049_LLCL_2013
	{
		public override CharacterConstraints CharFormat
		{
			// The upper bound falls from 19 to 3, and the byte list keeps only the first two of
			// the parent's three values.
			get { return new CharacterConstraints(1u, 3u, new AlphabeticSpecial_An2K13(new byte[] { 60, 62 })); }
		}

		public override ValueConstraints ValueConstraints
		{
			// Uses MemberOfTable against the same code table with two true flags, instead of
			// ListMemberOfTable and its '|' argument.
			get { return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2013.TableCheiloscopicCharacterizationCodes, true, true)); }
		}
	}
}
