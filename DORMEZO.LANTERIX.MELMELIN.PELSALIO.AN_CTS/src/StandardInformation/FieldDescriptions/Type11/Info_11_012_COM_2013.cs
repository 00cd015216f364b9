/*
 * Supplies the fixed description of the COM subfield in record type 11, field 12. The identifying
 * getters return constants, while CharFormat and ValueConstraints build new constraint objects on
 * every read for whatever code consumes this ValueDescriptions entry.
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
	/// AN/CTS INFO_11_012_COM_2013 Record Field Lookup Table Entry.
	/// </summary>
	public class Info_11_012_COM_2013 : ValueDescriptions
    {
		public override string Mnemonic { get { return "COM"; } }
		public override string ContentDescription { get { return "Comment"; } }
		/// <summary>
		/// Returns Dependent, as do all field 12 entries except MTD, which is the one marked
		/// Mandatory.
		/// </summary>
		public override eCondition CondCode { get { return eCondition.Dependent; } }
		public override uint RecordType { get { return 11; } }
		public override uint FieldNumber { get { return 12; } }

		public override CharacterConstraints CharFormat
		{
			// The second argument is null here, whereas MTD passes 300 in the same position.
			get { return new CharacterConstraints(1, null, new Unicode()); }
		}

		public override ValueConstraints ValueConstraints
		{
			get { return new ValueConstraints(eValueType.String, new Opaque()); }
		}
    }
}
