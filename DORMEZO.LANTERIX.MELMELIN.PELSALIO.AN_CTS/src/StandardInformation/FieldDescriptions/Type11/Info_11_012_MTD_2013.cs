/*
 * Describes the MTD subfield of record type 11, field 12, the only entry in that field whose
 * CondCode is Mandatory. Its getters return constants or build new constraint objects on each
 * read.
 */
using System;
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
	/// AN/CTS INFO_11_012_MTD_2013 Record Field Lookup Table Entry.
	/// </summary>
	public class Info_11_012_MTD_2013 : ValueDescriptions
    {
		public override string Mnemonic { get { return "MTD"; } }
		public override string ContentDescription { get { return "Media Type Description"; } }
		/// <summary>
		/// Mandatory here, while the other six field 12 entries return Dependent.
		/// </summary>
		public override eCondition CondCode { get { return eCondition.Mandatory; } }
		public override uint RecordType { get { return 11; } }
		public override uint FieldNumber { get { return 12; } }

		public override CharacterConstraints CharFormat
		{
			// COM, EQD and RSU pass null as the second argument, but this one passes 300 alongside
			// the Unicode character type.
			get { return new CharacterConstraints(1, 300, new Unicode()); }
		}

		public override ValueConstraints ValueConstraints
		{
			get { return new ValueConstraints(eValueType.String, new Opaque()); }
		}
    }
}
