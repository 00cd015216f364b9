/*
 * Describes the mandatory organization item of record type 1, field 16, as printable ASCII text
 * with the Opaque value test. Unlike the field 15 strings, its character format passes null
 * instead of a maximum length, giving only the minimum of one character.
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
	public class Info_01_016_APO_2011 : ValueDescriptions
	{
		/// <summary>
		/// The second argument is null here, where the CSN and CSV descriptions pass 16; the first
		/// argument still rejects an empty value.
		/// </summary>
		public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, null, new AsciiPrintable()); } }
		public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new Opaque()); } }

		public override string Mnemonic { get { return "APO"; } }
		public override eCondition CondCode { get { return eCondition.Mandatory; } }
		public override string ContentDescription { get { return "Application Profile Organization"; } }
		/// <summary>
		/// Field 16 of record type 1 is shared with the APV description, and the two differ only in
		/// mnemonic and content description.
		/// </summary>
		public override uint FieldNumber { get { return 16; } }
		public override uint RecordType { get { return 1; } }
	}
}
