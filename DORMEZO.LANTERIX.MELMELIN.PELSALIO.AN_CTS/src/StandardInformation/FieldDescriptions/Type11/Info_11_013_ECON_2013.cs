/*
 * Describes the ECON subfield of record type 11, field 13 as Unicode text with Opaque value
 * checking. It uses the same 80 and the same constraint types as ECOD in field 14.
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
	/// AN/CTS INFO_11_013_ECON_2013 Record Field Lookup Table Entry.
	/// </summary>
	public class Info_11_013_ECON_2013 : ValueDescriptions
    {
		public override string Mnemonic { get { return "ECON"; } }
		public override string ContentDescription { get { return "External Container Reference Code"; } }
		public override eCondition CondCode { get { return eCondition.Dependent; } }
		public override uint RecordType { get { return 11; } }
		public override uint FieldNumber { get { return 13; } }

		public override CharacterConstraints CharFormat
		{
			// Passes 80 as the second argument, shared with ECOD, whereas the COM entries pass
			// null.
			get { return new CharacterConstraints(1, 80, new Unicode()); }
		}

		public override ValueConstraints ValueConstraints
		{
			// Pairs String with Opaque, as ECOD does.
			get { return new ValueConstraints(eValueType.String, new Opaque()); }
		}
    }
}
