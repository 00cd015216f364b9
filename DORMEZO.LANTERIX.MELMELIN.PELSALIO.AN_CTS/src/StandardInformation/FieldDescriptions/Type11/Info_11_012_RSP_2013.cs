/*
 * Describes the RSP subfield of record type 11, field 12 as a Decimal value. The character format
 * uses a NumericSpecial set, and the value constraint is an inclusive range whose bounds are given
 * as strings.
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
	/// AN/CTS INFO_11_012_RSP_2013 Record Field Lookup Table Entry.
	/// </summary>
	public class Info_11_012_RSP_2013 : ValueDescriptions
    {
		public override string Mnemonic { get { return "RSP"; } }
		public override string ContentDescription { get { return "Recording Speed"; } }
		public override eCondition CondCode { get { return eCondition.Dependent; } }
		public override uint RecordType { get { return 11; } }
		public override uint FieldNumber { get { return 12; } }

		public override CharacterConstraints CharFormat
		{
			// NumericSpecial is given a one-element byte array, whereas TRC uses plain Numeric.
			// The second argument, 9, equals the digit count of the upper bound "999999999".
			get { return new CharacterConstraints(1, 9, new NumericSpecial(new byte[] { 0x2E })); }
		}

		public override ValueConstraints ValueConstraints
		{
			// The bounds "0" and "999999999" are read as eValueType.Decimal. The two false flags
			// are the same as in TRC, BITD and CHC.
			get { return new ValueConstraints(eValueType.Decimal, new InclusiveRange("0", "999999999", false, false)); }
		}
    }
}
