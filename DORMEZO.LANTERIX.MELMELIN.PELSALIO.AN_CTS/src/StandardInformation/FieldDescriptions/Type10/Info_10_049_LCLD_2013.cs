/*
 * Describes record type 10, field 49 with mnemonic LCLD: a dependent alphabetic value of one
 * character that must be one of a fixed list of codes. Getters return constants or fresh
 * constraint objects and share no state.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
	public class Info_10_049_LCLD_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			// Both bounds are 1, so exactly one character is allowed, which fits the single-letter
			// codes accepted below.
			get { return new CharacterConstraints(1u, 1u, new Alphabetic_An2K13()); }
		}

		public override eCondition CondCode
		{
			get { return eCondition.Dependent; }
		}

		public override string ContentDescription
		{
			get { return "Lip Contact Line Descriptor"; }
		}

		public override uint FieldNumber
		{
			get { return 49u; }
		}

		public override string Mnemonic
		{
			get { return "LCLD"; }
		}

		public override uint RecordType
		{
			get { return 10u; }
		}

		public override ValueConstraints ValueConstraints
		{
			// Accepts only L, C or M, and the false flag goes to MemberOf as it stands. A value
			// such as "LC" has two characters, one more than the bound of 1.
			get { return new ValueConstraints(eValueType.String, new MemberOf(new List<string> { "L", "C", "M" }, false)); }
		}
	}
}
