/*
 * Describes the ENDC subfield of record type 11, field 14, whose CharacterConstraints receive 1
 * and 1 with Numeric and whose value is limited by MemberOf to the strings "0" and "1".
 * System.Collections.Generic is imported for the List<string> built inside the ValueConstraints
 * getter.
 */
using System.Collections.Generic;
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
	/// AN/CTS INFO_11_014_ENDC_2013 Record Field Lookup Table Entry.
	/// </summary>
	public class Info_11_014_ENDC_2013 : ValueDescriptions
    {
		public override string Mnemonic { get { return "ENDC"; } }
		public override string ContentDescription { get { return "Endian Code"; } }
		public override eCondition CondCode { get { return eCondition.Dependent; } }
		public override uint RecordType { get { return 11; } }
		public override uint FieldNumber { get { return 14; } }

		public override CharacterConstraints CharFormat
		{
			// Both numeric arguments are 1, matching the single-character members "0" and "1".
			get { return new CharacterConstraints(1, 1, new Numeric()); }
		}

		public override ValueConstraints ValueConstraints
		{
			// Unlike CONC and CODC, the allowed values are listed inline rather than taken from a
			// table, and a new List is allocated on every read.
			get { return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(new List<string> { "0", "1" }, false)); }
		}
    }
}
