/*
 * Describes the TRC subfield of record type 11, field 12 as an Integer from "1" to "9999" written
 * with Numeric characters. The getters hold no state and build their constraint objects anew on
 * each read.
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
	/// AN/CTS INFO_11_012_TRC_2013 Record Field Lookup Table Entry.
	/// </summary>
	public class Info_11_012_TRC_2013 : ValueDescriptions
    {
		public override string Mnemonic { get { return "TRC"; } }
		public override string ContentDescription { get { return "Track Count"; } }
		public override eCondition CondCode { get { return eCondition.Dependent; } }
		public override uint RecordType { get { return 11; } }
		public override uint FieldNumber { get { return 12; } }

		public override CharacterConstraints CharFormat
		{
			// The second argument, 4, is the digit count of the upper bound "9999", so the
			// character and value limits line up.
			get { return new CharacterConstraints(1, 4, new Numeric()); }
		}

		public override ValueConstraints ValueConstraints
		{
			// Uses the same range, flags and Integer type as CHC in field 14.
			get { return new ValueConstraints(eValueType.Integer, new InclusiveRange("1", "9999", false, false)); }
		}
    }
}
