/*
 * Describes one entry of record 1 field 17 for validation: at least one printable ASCII character,
 * read as a string, with no length cap and no content test. The record, field, condition and
 * description values are fixed constants, and unlike the DAN class, nothing here can change the
 * mnemonic.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01
{
	/// <summary>
	/// Describes the OAN part of record 1 field 17. DAN shares this field number.
	/// </summary>
	public class Info_01_017_OAN_2011 : ValueDescriptions
	{
		/// <summary>
		/// At least one printable ASCII character and no maximum length.
		/// </summary>
		public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, null, new AsciiPrintable()); } }
		/// <summary>
		/// Opaque adds no check of its own, so a value of any length passes once every character is
		/// printable ASCII.
		/// </summary>
		public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new Opaque()); } }

		public override string Mnemonic { get { return "OAN"; } }
		/// <summary>
		/// Optional, the same condition the DAN entry uses for this field number.
		/// </summary>
		public override eCondition CondCode { get { return eCondition.Optional; } }
		public override string ContentDescription { get { return "Originating Agency Name"; } }
		public override uint FieldNumber { get { return 17; } }
		public override uint RecordType { get { return 1; } }
	}
}
