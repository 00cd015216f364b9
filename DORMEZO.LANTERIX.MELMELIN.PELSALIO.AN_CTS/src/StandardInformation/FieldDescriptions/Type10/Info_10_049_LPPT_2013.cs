/*
 * Supplies the validation description for LPPT, the free text that goes with the pipe separated
 * LPPL pathology codes in item 49 of record type 10. Unlike LPPL, it has no 38 character limit and
 * does no splitting or table lookup. Only the character set and a minimum of one character apply
 * before the Opaque test.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
	/// <summary>
	/// Describes LPPT, free text that goes with the coded LPPL list.
	/// </summary>
	public class Info_10_049_LPPT_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			// Any Unicode text of at least one character, with no upper length bound.
			get { return new CharacterConstraints(1u, null, new Unicode()); }
		}

		public override eCondition CondCode
		{
			// The same Dependent condition as LPPL and the other items of this field.
			get { return eCondition.Dependent; }
		}

		public override string ContentDescription
		{
			get { return "Lip Print Pathologies and Peculiarities Descriptive Text"; }
		}

		public override uint FieldNumber
		{
			get { return 49u; }
		}

		public override string Mnemonic
		{
			get { return "LPPT"; }
		}

		public override uint RecordType
		{
			get { return 10u; }
		}

		public override ValueConstraints ValueConstraints
		{
			// Kept as String rather than NonNegativeInteger, so digits here are never parsed as
			// codes.
			get { return new ValueConstraints(eValueType.String, new Opaque()); }
		}
	}
}
