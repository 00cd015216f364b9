/*
 * Niem variant of LPPL that keeps every inherited identity property and condition, and overrides
 * only the character format and the value test.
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
	public class Info_10_049_LPPL_Niem_2013 : Info_10_049_LPPL_2013
	{
		public override CharacterConstraints CharFormat
		{
			// Plain Numeric with an upper bound of 2 replaces the 38-character NumericSpecial
			// format, so no extra byte values are allowed.
			get { return new CharacterConstraints(1u, 2u, new Numeric()); }
		}

		public override ValueConstraints ValueConstraints
		{
			// Tests a single code with MemberOfTable against the same table, rather than a '|'
			// list.
			get { return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOfTable<uint>(AnsiPelsalioTables2013.TableLipPathologiesAndPeculiaritiesCodes, true, true)); }
		}
	}
}
