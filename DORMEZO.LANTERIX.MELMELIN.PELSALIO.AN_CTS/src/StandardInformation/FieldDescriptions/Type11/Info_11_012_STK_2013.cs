/*
 * Describes the STK subfield of record type 11, field 12 with a PositiveInteger value type.
 * ListInclusiveRange receives the bounds "1" and "9999", two false flags and a '|' character, and
 * it is the only list form among these entries.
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
	/// AN/CTS INFO_11_012_STK_2013 Record Field Lookup Table Entry.
	/// </summary>
	public class Info_11_012_STK_2013 : ValueDescriptions
    {
		public override string Mnemonic { get { return "STK"; } }
		public override string ContentDescription { get { return "Speaker Track Number"; } }
		public override eCondition CondCode { get { return eCondition.Dependent; } }
		public override uint RecordType { get { return 11; } }
		public override uint FieldNumber { get { return 12; } }

		public override CharacterConstraints CharFormat
		{
			// Passes 49994 where TRC passes 4 for the same 1 to 9999 bounds. NumericSpecial gets a
			// one-byte array, as in RSP, but with a different byte.
			get { return new CharacterConstraints(1, 49994, new NumericSpecial(new byte[] { 0x7C })); }
		}

		public override ValueConstraints ValueConstraints
		{
			// Uses PositiveInteger here, whereas TRC uses Integer with identical bounds.
			get { return new ValueConstraints(eValueType.PositiveInteger, new ListInclusiveRange("1", "9999", false, false, '|')); }
		}
    }
}
