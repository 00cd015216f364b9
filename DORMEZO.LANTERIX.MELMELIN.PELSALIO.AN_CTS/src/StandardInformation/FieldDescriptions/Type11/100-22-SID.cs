/*
 * Describes the subfields of field 22 of record type 11, with one class per mnemonic and each
 * class overriding the same set of ValueDescriptions members. Each class pairs a character-level
 * format (CharacterConstraints) with a value-level rule (ValueConstraints). Each also returns
 * fixed metadata: the mnemonic, condition code, description, record type 11 and field number 22.
 * Every getter builds new constraint objects on each access, so callers get fresh instances and no
 * state is shared between reads.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
	using System.Collections.Generic;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

	public class Info_11_022_SID_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			// The six-character cap is exactly the width of the largest allowed value "600000". A
			// value such as "0" fits this one-digit format but fails the range check below.
			get { return new CharacterConstraints(1, 6, new Numeric()); }
		}

		public override ValueConstraints ValueConstraints 
		{
			get { return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1","600000")); }
		}

		public override string Mnemonic { get { return "SID"; } }
		public override eCondition CondCode { get { return eCondition.Mandatory; } }
		public override string ContentDescription { get { return "Segment Identifier"; } }
		public override uint RecordType { get { return 11U; } }
		public override uint FieldNumber { get { return 22U; } }
	}

	public class Info_11_022_TRK_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			// The 49994 upper count equals 9999 four-character entries plus 9998 separators (9999
			// × 4 + 9998).
			get { return new CharacterConstraints(1, 49994, new NumericSpecial(new byte[] { 124 })); }
		}

		public override ValueConstraints ValueConstraints
		{
			// Each element of the list, split on the given separator, is checked against 0 to
			// 9999. So "3|12|9999" passes element by element, while "3|10000" fails on its second
			// entry.
			get { return new ValueConstraints(eValueType.NonNegativeInteger, new ListInclusiveRange("0", "9999", false, false, '|')); }
		}

		public override string Mnemonic { get { return "TRK"; } }
		public override eCondition CondCode { get { return eCondition.Dependent; } }
		public override string ContentDescription { get { return "Track and Channel Number List"; } }
		public override uint RecordType { get { return 11U; } }
		public override uint FieldNumber { get { return 22U; } }
	}

	public class Info_11_022_RST_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			// Passes null where SID passes 6 as the upper count. The minimum of one numeric
			// character is kept.
			get { return new CharacterConstraints(1, null, new Numeric()); }
		}

		public override ValueConstraints ValueConstraints
		{
			get { return new ValueConstraints(eValueType.PositiveInteger, new GreaterThan("1", true)); }
		}

		public override string Mnemonic { get { return "RST"; } }
		public override eCondition CondCode { get { return eCondition.Mandatory; } }
		public override string ContentDescription { get { return "Relative Start Time"; } }
		public override uint RecordType { get { return 11U; } }
		public override uint FieldNumber { get { return 22U; } }
	}

	public class Info_11_022_RET_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			get { return new CharacterConstraints(1, null, new Numeric()); }
		}

		public override ValueConstraints ValueConstraints
		{
			// Same shape as RST's rule, but with bound "2" in place of "1"; both pass true as the
			// second argument.
			get { return new ValueConstraints(eValueType.PositiveInteger, new GreaterThan("2", true)); }
		}

		public override string Mnemonic { get { return "RET"; } }
		public override eCondition CondCode { get { return eCondition.Mandatory; } }
		public override string ContentDescription { get { return "Relative End Time"; } }
		public override uint RecordType { get { return 11U; } }
		public override uint FieldNumber { get { return 22U; } }
	}

	public class Info_11_022_COM_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			// COM takes Unicode characters with null as the upper count. Its value rule is Opaque
			// over the String type, the same pairing used by the comment subfields of the other
			// fields.
			get { return new CharacterConstraints(1, null, new Unicode()); }
		}

		public override ValueConstraints ValueConstraints
		{
			get { return new ValueConstraints(eValueType.String, new Opaque()); }
		}

		public override string Mnemonic { get { return "COM"; } }
		public override eCondition CondCode { get { return eCondition.Optional; } }
		public override string ContentDescription { get { return "Comment"; } }
		public override uint RecordType { get { return 11U; } }
		public override uint FieldNumber { get { return 22U; } }
	}
}
