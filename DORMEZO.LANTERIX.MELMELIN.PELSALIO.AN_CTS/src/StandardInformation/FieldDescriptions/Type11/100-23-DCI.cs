/*
 * Describes the subfields of field 23 of record type 11: a one-digit indicator, a dependent
 * organization name and an optional comment. Each class overrides the ValueDescriptions members
 * with a fixed character format, a value rule and its metadata. Every getter returns newly
 * constructed constraint objects.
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

	public class Info_11_023_DCI_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			// Allows exactly one numeric character, and MemberOf then narrows it to "0", "1" or
			// "2". So "3" passes this format but fails the membership test.
			get { return new CharacterConstraints(1, 1, new Numeric()); }
		}

		public override ValueConstraints ValueConstraints
		{
			get { return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(new List<string> { "0", "1", "2" })); }
		}

		public override string Mnemonic { get { return "DCI"; } }
		public override eCondition CondCode { get { return eCondition.Mandatory; } }
		public override string ContentDescription { get { return "Discontinuity Indicator"; } }
		public override uint RecordType { get { return 11U; } }
		public override uint FieldNumber { get { return 23U; } }
	}

	public class Info_11_023_CTA_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			// Capped at 300 Unicode characters, whereas the COM subfield below passes null for its
			// upper count.
			get { return new CharacterConstraints(1, 300, new Unicode()); }
		}

		public override ValueConstraints ValueConstraints
		{
			get { return new ValueConstraints(eValueType.String, new Opaque()); }
		}

		public override string Mnemonic { get { return "CTA"; } }
		/// <summary>
		/// Dependent, unlike the Mandatory DCI and the Optional COM in this field.
		/// </summary>
		public override eCondition CondCode { get { return eCondition.Dependent; } }
		public override string ContentDescription { get { return "Cutting Authority Organization Name"; } }
		public override uint RecordType { get { return 11U; } }
		public override uint FieldNumber { get { return 23U; } }
	}

	public class Info_11_023_COM_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			get { return new CharacterConstraints(1, null, new Unicode()); }
		}

		public override ValueConstraints ValueConstraints
		{
			// Identical in format and value rule to field 22's COM; only the description text and
			// field number 23 differ.
			get { return new ValueConstraints(eValueType.String, new Opaque()); }
		}

		public override string Mnemonic { get { return "COM"; } }
		public override eCondition CondCode { get { return eCondition.Optional; } }
		public override string ContentDescription { get { return "Comments"; } }
		public override uint RecordType { get { return 11U; } }
		public override uint FieldNumber { get { return 23U; } }
	}
}
