/*
 * Describes record type 10, field 49 with mnemonic LPH: a dependent positive integer written in
 * numeric characters with bounds of 1 and 4, then tested against an inclusive range from 1 to
 * 9999.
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
	public class Info_10_049_LPH_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			// The upper bound of 4 fits the range below, because 9999, the largest allowed value,
			// is four digits long.
			get { return new CharacterConstraints(1u, 4u, new Numeric()); }
		}

		public override eCondition CondCode
		{
			get { return eCondition.Dependent; }
		}

		public override string ContentDescription
		{
			get { return "Lip Print Height"; }
		}

		public override uint FieldNumber
		{
			get { return 49u; }
		}

		public override string Mnemonic
		{
			get { return "LPH"; }
		}

		public override uint RecordType
		{
			get { return 10u; }
		}

		public override ValueConstraints ValueConstraints
		{
			// The range ends are given as strings. "0" falls below the lower end of 1, and 10000
			// needs five digits, one more than the bound of 4.
			get { return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "9999", false, false)); }
		}
	}
}
