/*
 * Describes the subfields of field 25 of record type 11: a one-digit indicator, a dependent
 * organization name of up to 300 Unicode characters and an optional comment. It follows the same
 * layout as field 23, and each getter builds fresh constraint objects. Its constraint and
 * enumeration types come from the AN_CTS.StandardInformation namespaces.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
	using System.Collections.Generic;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

	public class Info_11_025_DII_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			get { return new CharacterConstraints(1, 1, new Numeric()); }
		}

		public override ValueConstraints ValueConstraints
		{
			// Only "0" or "1" pass the membership test, one value fewer than the field 23
			// indicator. So "2" fits the one-digit format but is rejected here.
			get { return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(new List<string> { "0", "1" })); }
		}

		public override string Mnemonic { get { return "DII"; } }
		public override eCondition CondCode { get { return eCondition.Mandatory; } }
		public override string ContentDescription { get { return "Diarization Indicator"; } }
		public override uint RecordType { get { return 11U; } }
		public override uint FieldNumber { get { return 25U; } }
	}

	public class Info_11_025_DAU_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			// The 300-character cap matches field 23's organization name; only the mnemonic,
			// description and field number differ.
			get { return new CharacterConstraints(1, 300, new Unicode()); }
		}

		public override ValueConstraints ValueConstraints
		{
			get { return new ValueConstraints(eValueType.String, new Opaque()); }
		}

		public override string Mnemonic { get { return "DAU"; } }
		public override eCondition CondCode { get { return eCondition.Dependent; } }
		public override string ContentDescription { get { return "Diarization Authority Organization Name"; } }
		public override uint RecordType { get { return 11U; } }
		public override uint FieldNumber { get { return 25U; } }
	}

	public class Info_11_025_COM_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			// Passes null in place of the upper count given to DAU, paired with an Opaque string
			// rule as in the other comment subfields.
			get { return new CharacterConstraints(1, null, new Unicode()); }
		}

		public override ValueConstraints ValueConstraints
		{
			get { return new ValueConstraints(eValueType.String, new Opaque()); }
		}

		public override string Mnemonic { get { return "COM"; } }
		public override eCondition CondCode { get { return eCondition.Optional; } }
		public override string ContentDescription { get { return "Comments"; } }
		public override uint RecordType { get { return 11U; } }
		public override uint FieldNumber { get { return 25U; } }
	}
}
