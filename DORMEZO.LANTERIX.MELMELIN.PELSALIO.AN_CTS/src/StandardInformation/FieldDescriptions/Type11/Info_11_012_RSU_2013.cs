/*
 * Describes the RSU subfield of record type 11, field 12 with Unicode characters and Opaque value
 * checking. Apart from its mnemonic and description, its settings match COM and EQD, and each
 * constraint getter returns a new object on every access.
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
	/// AN/CTS INFO_11_012_RSU_2013 Record Field Lookup Table Entry.
	/// </summary>
	public class Info_11_012_RSU_2013 : ValueDescriptions
    {
		public override string Mnemonic { get { return "RSU"; } }
		public override string ContentDescription { get { return "Recording Speed Measurement Units Description Text"; } }
		/// <summary>
		/// Dependent, like RSP and every other field 12 entry except MTD.
		/// </summary>
		public override eCondition CondCode { get { return eCondition.Dependent; } }
		public override uint RecordType { get { return 11; } }
		public override uint FieldNumber { get { return 12; } }

		public override CharacterConstraints CharFormat
		{
			// The second argument is null, the same as COM and EQD and unlike the 300 used by MTD.
			get { return new CharacterConstraints(1, null, new Unicode()); }
		}

		public override ValueConstraints ValueConstraints
		{
			get { return new ValueConstraints(eValueType.String, new Opaque()); }
		}
    }
}
