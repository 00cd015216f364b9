/*
 * Describes the BITD subfield of record type 11, field 14 as a NonNegativeInteger between "0" and
 * "1024" written with Numeric characters. Both constraint getters construct new objects on each
 * access.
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
	/// AN/CTS INFO_11_014_BITD_2013 Record Field Lookup Table Entry.
	/// </summary>
	public class Info_11_014_BITD_2013 : ValueDescriptions
    {
		public override string Mnemonic { get { return "BITD"; } }
		public override string ContentDescription { get { return "Bit Depth Count"; } }
		public override eCondition CondCode { get { return eCondition.Dependent; } }
		public override uint RecordType { get { return 11; } }
		public override uint FieldNumber { get { return 14; } }

		public override CharacterConstraints CharFormat
		{
			// The second argument, 4, covers the four digits of the upper bound "1024".
			get { return new CharacterConstraints(1, 4, new Numeric()); }
		}

		public override ValueConstraints ValueConstraints
		{
			// The lower bound is "0" here, while CHC in the same field starts at "1" and uses
			// Integer instead of NonNegativeInteger.
			get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "1024", false, false)); }
		}
    }
}
