/*
 * Describes record type 10, field 49 with mnemonic LPAT as dependent Unicode text with a lower
 * bound of 1, null in place of an upper bound, and an Opaque value test. It matches LPCD and LPDT
 * in every property except the mnemonic and content description. Nothing is stored, and each
 * getter builds its result on every call.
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
	public class Info_10_049_LPAT_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			get { return new CharacterConstraints(1u, null, new Unicode()); }
		}

		public override eCondition CondCode
		{
			get { return eCondition.Dependent; }
		}

		public override string ContentDescription
		{
			get { return "Lip Print Additional Descriptive Text"; }
		}

		public override uint FieldNumber
		{
			// The mnemonic, not this number, separates this description from the other field 49
			// descriptions.
			get { return 49u; }
		}

		public override string Mnemonic
		{
			get { return "LPAT"; }
		}

		public override uint RecordType
		{
			get { return 10u; }
		}

		public override ValueConstraints ValueConstraints
		{
			get { return new ValueConstraints(eValueType.String, new Opaque()); }
		}
	}
}
