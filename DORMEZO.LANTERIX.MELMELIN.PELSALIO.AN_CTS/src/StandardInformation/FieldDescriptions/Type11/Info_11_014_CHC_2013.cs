/*
 * Describes the CHC subfield of record type 11, field 14 as an Integer between "1" and "9999" with
 * Numeric characters. Its constraints match TRC in field 12, and its getters build new objects on
 * each access.
 */
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
	using Library_AN.Enumerations;
	using Library_AN.CharacterEncodings.CharacterConstraints;
	using Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
	using Library_AN.Values;
	using Library_AN.Values.ValueDescriptions;
	using Library_AN.Values.ValueDescriptions.ValueConstraints;
	using Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

	/// <summary>
	/// AN/CTS INFO_11_014_CHC_2013 Record Field Lookup Table Entry.
	/// </summary>
	public class Info_11_014_CHC_2013 : ValueDescriptions
    {
		public override string Mnemonic { get { return "CHC"; } }
		public override string ContentDescription { get { return "Channel Count"; } }
		public override eCondition CondCode { get { return eCondition.Dependent; } }
		public override uint RecordType { get { return 11; } }
		/// <summary>
		/// Shares field 14 with BITD, CODC, COM, ECOD and ENDC, all of which return Dependent.
		/// </summary>
		public override uint FieldNumber { get { return 14; } }

		public override CharacterConstraints CharFormat
		{
			get { return new CharacterConstraints(1, 4, new Numeric()); }
		}

		public override ValueConstraints ValueConstraints
		{
			// "9999" has four digits, which matches the 4 passed to CharacterConstraints above.
			get { return new ValueConstraints(eValueType.Integer, new InclusiveRange("1", "9999", false, false)); }
		}
    }
}
