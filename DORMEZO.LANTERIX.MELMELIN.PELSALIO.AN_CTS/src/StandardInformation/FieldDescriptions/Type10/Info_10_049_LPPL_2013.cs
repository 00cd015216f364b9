/*
 * Describes record type 10, field 49 with mnemonic LPPL: a dependent non-negative integer list
 * with bounds of 1 and 38, made of digits plus three extra byte values. ListMemberOfTable checks
 * it against the 2013 lip pathologies and peculiarities code table and also receives the '|'
 * character. Info_10_049_LPPL_Niem_2013 inherits from this class and swaps only the character
 * format and the value test.
 */
using System.Collections.Generic;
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
	public class Info_10_049_LPPL_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			// This is the same byte array that LLCL passes to its alphabetic type, but here it
			// goes to NumericSpecial.
			get { return new CharacterConstraints(1u, 38u, new NumericSpecial(new byte[] { 60, 62, 124 })); }
		}

		public override eCondition CondCode
		{
			get { return eCondition.Dependent; }
		}

		public override string ContentDescription
		{
			get { return "Lip Print Pathologies and Peculiarities List"; }
		}

		public override uint FieldNumber
		{
			get { return 49u; }
		}

		public override string Mnemonic
		{
			get { return "LPPL"; }
		}

		public override uint RecordType
		{
			get { return 10u; }
		}

		public override ValueConstraints ValueConstraints
		{
			get { return new ValueConstraints(eValueType.NonNegativeInteger, new ListMemberOfTable<uint>(AnsiPelsalioTables2013.TableLipPathologiesAndPeculiaritiesCodes, '|', true)); }
		}
	}
}
