/*
 * Describes the mandatory version-number item of record type 1, field 16, as printable ASCII text
 * with the Opaque value test. Its format passes null in place of a maximum length, and its value
 * is handled as a string, not parsed as a number.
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
	public class Info_01_016_APV_2011 : ValueDescriptions
	{
		/// <summary>
		/// Null is passed in place of a maximum length, so only the minimum of one character is
		/// given.
		/// </summary>
		public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, null, new AsciiPrintable()); } }
		public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new Opaque()); } }

		public override string Mnemonic { get { return "APV"; } }
		public override eCondition CondCode { get { return eCondition.Mandatory; } }
		public override string ContentDescription { get { return "Application Profile Version Number"; } }
		/// <summary>
		/// Shares field 16 with the APO description; the mnemonic is what distinguishes them.
		/// </summary>
		public override uint FieldNumber { get { return 16; } }
		public override uint RecordType { get { return 1; } }
	}
}
