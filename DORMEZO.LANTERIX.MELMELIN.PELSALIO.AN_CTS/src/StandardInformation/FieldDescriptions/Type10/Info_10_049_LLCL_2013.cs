/*
 * Describes record type 10, field 49 with mnemonic LLCL: a dependent string with bounds of 1 and
 * 19, drawn from an alphabetic set widened by three extra byte values. ListMemberOfTable checks
 * the value against the 2013 cheiloscopic characterization code table and also receives the '|'
 * character. Info_10_049_LLCL_Niem_2013 derives from this class and replaces only the character
 * format and the value test.
 */
using System;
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
	public class Info_10_049_LLCL_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			// The Niem subclass narrows the upper bound to 3 and keeps only the first two of these
			// three byte values.
			get { return new CharacterConstraints(1u, 19u, new AlphabeticSpecial_An2K13(new byte[] { 60, 62, 124 })); }
		}

		public override eCondition CondCode
		{
			get { return eCondition.Dependent; }
		}

		public override string ContentDescription
		{
			get { return "Lower Lip Characterization List"; }
		}

		public override uint FieldNumber
		{
			get { return 49u; }
		}

		public override string Mnemonic
		{
			get { return "LLCL"; }
		}

		public override uint RecordType
		{
			get { return 10u; }
		}

		public override ValueConstraints ValueConstraints
		{
			get { return new ValueConstraints(eValueType.String, new ListMemberOfTable<string>(AnsiPelsalioTables2013.TableCheiloscopicCharacterizationCodes, '|', true)); }
		}
	}
}
