/*
 * Describes the COM subfield of record type 11, field 14. Apart from FieldNumber, it returns the
 * same values as the COM entries for fields 12 and 13.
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
	/// AN/CTS INFO_11_014_COM_2013 Record Field Lookup Table Entry.
	/// </summary>
	public class Info_11_014_COM_2013 : ValueDescriptions
    {
		public override string Mnemonic { get { return "COM"; } }
		public override string ContentDescription { get { return "Comment"; } }
		public override eCondition CondCode { get { return eCondition.Dependent; } }
		public override uint RecordType { get { return 11; } }
		/// <summary>
		/// 14 is what distinguishes this entry from the other two COM classes.
		/// </summary>
		public override uint FieldNumber { get { return 14; } }

		public override CharacterConstraints CharFormat
		{
			// The second argument is null, as in the other COM entries, whereas ECOD in this field
			// passes 80.
			get { return new CharacterConstraints(1, null, new Unicode()); }
		}

		public override ValueConstraints ValueConstraints
		{
			get { return new ValueConstraints(eValueType.String, new Opaque()); }
		}
    }
}
