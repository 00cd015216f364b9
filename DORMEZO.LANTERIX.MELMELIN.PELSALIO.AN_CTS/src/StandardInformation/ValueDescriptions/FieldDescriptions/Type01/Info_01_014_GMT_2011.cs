/*
 * Describes the optional time item of record type 1, field 14. The value must be exactly fifteen
 * characters of the NumericSpecial type, with one extra byte value passed to NumericSpecial. It is
 * handled as a string and checked with the Complex value test. It also overrides
 * AllowLeadingZeros, so zeros at the start of the value are permitted.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01
{
	public class Info_01_014_GMT_2011 : ValueDescriptions
	{
		/// <summary>
		/// Both bounds are 15, so the value must be exactly fifteen characters long.
		/// </summary>
		public override CharacterConstraints.CharacterConstraints CharFormat { get { return new CharacterConstraints.CharacterConstraints(15, 15, new NumericSpecial(new byte[] { 0x5A })); } }
		public override ValueConstraints.ValueConstraints ValueConstraints { get { return new ValueConstraints.ValueConstraints(eValueType.String, new Complex()); } }

		public override string Mnemonic { get { return "GMT"; } }
		public override eCondition CondCode { get { return eCondition.Optional; } }
		public override string ContentDescription { get { return "Greenwich Mean Time"; } }
		public override uint FieldNumber { get { return 14; } }
		public override uint RecordType { get { return 1; } }

		/// <summary>
		/// Set to true here; because the length is fixed at 15, a value that begins with 0 must
		/// keep that digit to pass the length check.
		/// </summary>
		public override bool AllowLeadingZeros { get { return true; } }
	}
}
