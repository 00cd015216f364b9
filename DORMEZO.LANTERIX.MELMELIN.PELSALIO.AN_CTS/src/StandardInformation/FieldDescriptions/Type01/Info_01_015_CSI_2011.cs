/*
 * Describes a mandatory item of record type 1, field 15, whose value must be one to three numeric
 * characters read as a non-negative integer and checked with the Complex test. Each property
 * getter builds a new constraint object on every read, so no instance is shared between callers.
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
	public class Info_01_015_CSI_2011 : ValueDescriptions
	{
		/// <summary>
		/// A lower bound of 1 rejects an empty value, and the upper bound of 3 rejects a fourth
		/// digit.
		/// </summary>
		public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 3, new Numeric()); } }
		public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.NonNegativeInteger, new Complex()); } }

		public override string Mnemonic { get { return "CSI"; } }
		public override eCondition CondCode { get { return eCondition.Mandatory; } }
		public override string ContentDescription { get { return "Character Encoding Set Index"; } }
		/// <summary>
		/// Field 15 of record type 1 is also used by the CSN and CSV descriptions, so the mnemonic
		/// is what tells these three apart.
		/// </summary>
		public override uint FieldNumber { get { return 15; } }
		public override uint RecordType { get { return 1; } }
	}
}
