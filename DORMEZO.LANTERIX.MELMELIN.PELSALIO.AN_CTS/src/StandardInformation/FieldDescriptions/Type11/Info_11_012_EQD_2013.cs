/*
 * Describes the EQD subfield of record type 11, field 12 with constant identifying getters and two
 * getters that construct fresh constraint objects each time they are read. Apart from Mnemonic and
 * ContentDescription, its values match the COM entry.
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
	/// AN/CTS INFO_11_012_EQD_2013 Record Field Lookup Table Entry.
	/// </summary>
	public class Info_11_012_EQD_2013 : ValueDescriptions
    {
		public override string Mnemonic { get { return "EQD"; } }
		public override string ContentDescription { get { return "Equalization Description"; } }
		public override eCondition CondCode { get { return eCondition.Dependent; } }
		public override uint RecordType { get { return 11; } }
		/// <summary>
		/// RecordType and FieldNumber repeat across all seven field 12 entries, while each of them
		/// has a distinct Mnemonic.
		/// </summary>
		public override uint FieldNumber { get { return 12; } }

		public override CharacterConstraints CharFormat
		{
			get { return new CharacterConstraints(1, null, new Unicode()); }
		}

		public override ValueConstraints ValueConstraints
		{
			// Pairs String with Opaque, the same pairing as COM, MTD and RSU.
			get { return new ValueConstraints(eValueType.String, new Opaque()); }
		}
    }
}
