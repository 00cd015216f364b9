/*
 * Supplies the validation description for LPMT, the free text partner of the LPMC medium code,
 * with the same field and record numbers. It drops the one digit table lookup of LPMC in favour of
 * open ended Unicode text handed to Opaque. Each property returns a newly built object.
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
	/// Describes LPMT, free text about the medium that goes with the LPMC code.
	/// </summary>
	public class Info_10_049_LPMT_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			// At least one character and no maximum, so text longer than the single LPMC digit is
			// accepted.
			get { return new CharacterConstraints(1u, null, new Unicode()); }
		}

		public override eCondition CondCode
		{
			// Condition code PC, unlike the C used by LPMC.
			get { return eCondition.Dependent; }
		}

		public override string ContentDescription
		{
			get { return "Lip Print Medium Descriptive Text"; }
		}

		public override uint FieldNumber
		{
			get { return 49u; }
		}

		public override string Mnemonic
		{
			get { return "LPMT"; }
		}

		public override uint RecordType
		{
			get { return 10u; }
		}

		public override ValueConstraints ValueConstraints
		{
			// A String value here, where LPMC parses its value as a NonNegativeInteger.
			get { return new ValueConstraints(eValueType.String, new Opaque()); }
		}
	}
}
