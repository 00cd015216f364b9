/*
 * Describes the SID and TRK subfields of field 24 of record type 11. They use the same character
 * formats and value rules as the field 22 SID and TRK classes, but return field number 24. These
 * classes take CharacterConstraints, ValueConstraints and eCondition from the
 * AN_CTS.StandardInformation namespaces, not the Library_AN ones used by the field 22 and 23
 * files.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
	using System.Collections.Generic;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;




	public class Info_11_024_SID_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			get { return new CharacterConstraints(1, 6, new Numeric()); }
		}

		public override ValueConstraints ValueConstraints
		{
			// The range tops out at "600000", which is six digits and so fits within the
			// six-character numeric format.
			get { return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1","600000")); }
		}

		public override string Mnemonic { get { return "SID"; } }
		public override eCondition CondCode { get { return eCondition.Mandatory; } }
		public override string ContentDescription { get { return "Segment Identifier"; } }
		public override uint RecordType { get { return 11U; } }
		public override uint FieldNumber { get { return 24U; } }
	}

	public class Info_11_024_TRK_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			// Same 49994-character cap as field 22's TRK, which is 9999 four-character entries
			// plus 9998 separators.
			get { return new CharacterConstraints(1, 49994, new NumericSpecial(new byte[] { 124 })); }
		}

		public override ValueConstraints ValueConstraints
		{
			get { return new ValueConstraints(eValueType.NonNegativeInteger, new ListInclusiveRange("0", "9999", false, false, '|')); }
		}

		public override string Mnemonic { get { return "TRK"; } }
		/// <summary>
		/// TRK is Dependent while SID is Mandatory, matching the pairing in field 22.
		/// </summary>
		public override eCondition CondCode { get { return eCondition.Dependent; } }
		public override string ContentDescription { get { return "Track and Channel Number List"; } }
		public override uint RecordType { get { return 11U; } }
		public override uint FieldNumber { get { return 24U; } }
	}
}
