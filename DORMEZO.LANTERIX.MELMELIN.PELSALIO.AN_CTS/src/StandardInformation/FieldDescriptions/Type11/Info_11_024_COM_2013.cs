namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
	using System.Collections.Generic;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
	/// <summary>
	/// All five classes in this file describe subfields of record type 11, field 24. The mnemonic
	/// is what tells them apart.
	/// </summary>
	public class Info_11_024_COM_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			// Any Unicode of at least one character is accepted, with no upper length.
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
		public override uint FieldNumber { get { return 24U; } }
	}

	public class Info_11_024_RET_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			// A null maximum leaves the length unbounded. Only digits are allowed, so no sign or
			// decimal point gets through.
			get { return new CharacterConstraints(1, null, new Numeric()); }
		}

		public override ValueConstraints ValueConstraints
		{
			get { return new ValueConstraints(eValueType.PositiveInteger, new GreaterThan("1", true)); }
		}

		public override string Mnemonic { get { return "RET"; } }
		public override eCondition CondCode { get { return eCondition.Mandatory; } }
		public override string ContentDescription { get { return "Relative End Time"; } }
		public override uint RecordType { get { return 11U; } }
		public override uint FieldNumber { get { return 24U; } }
	}

	public class Info_11_024_RST_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			// Like the end time, this is digits only and has no length cap.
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
		public override uint FieldNumber { get { return 24U; } }
	}
}
