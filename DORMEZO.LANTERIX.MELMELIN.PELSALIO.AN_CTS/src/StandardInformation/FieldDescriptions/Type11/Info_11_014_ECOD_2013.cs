/*
 * Describes the ECOD subfield of record type 11, field 14 as Unicode text checked with Opaque. Its
 * settings repeat those of ECON in field 13 apart from the mnemonic, description and field number.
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
	/// AN/CTS INFO_11_014_ECOD_2013 Record Field Lookup Table Entry.
	/// </summary>
	public class Info_11_014_ECOD_2013 : ValueDescriptions
    {
		public override string Mnemonic { get { return "ECOD"; } }
		public override string ContentDescription { get { return "External Codec Reference Code"; } }
		/// <summary>
		/// Dependent, like every entry in field 14.
		/// </summary>
		public override eCondition CondCode { get { return eCondition.Dependent; } }
		public override uint RecordType { get { return 11; } }
		public override uint FieldNumber { get { return 14; } }

		public override CharacterConstraints CharFormat
		{
			// Passes 80, matching ECON, where the COM entries pass null.
			get { return new CharacterConstraints(1, 80, new Unicode()); }
		}

		public override ValueConstraints ValueConstraints
		{
			// Pairs String with Opaque, identical to ECON.
			get { return new ValueConstraints(eValueType.String, new Opaque()); }
		}
    }
}
