/*
 * Describes the COM subfield of record type 11, field 13. It has the same mnemonic, condition and
 * constraints as the COM entries for fields 12 and 14, and only FieldNumber differs.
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
	/// AN/CTS INFO_11_013_COM_2013 Record Field Lookup Table Entry.
	/// </summary>
	public class Info_11_013_COM_2013 : ValueDescriptions
    {
		public override string Mnemonic { get { return "COM"; } }
		public override string ContentDescription { get { return "Comment"; } }
		public override eCondition CondCode { get { return eCondition.Dependent; } }
		public override uint RecordType { get { return 11; } }
		/// <summary>
		/// 13 is the only value that separates this class from its field 12 and field 14
		/// counterparts.
		/// </summary>
		public override uint FieldNumber { get { return 13; } }

		public override CharacterConstraints CharFormat
		{
			// The second argument is null, as in every COM entry, so the three COM classes stay
			// interchangeable apart from FieldNumber.
			get { return new CharacterConstraints(1, null, new Unicode()); }
		}

		public override ValueConstraints ValueConstraints
		{
			get { return new ValueConstraints(eValueType.String, new Opaque()); }
		}
    }
}
