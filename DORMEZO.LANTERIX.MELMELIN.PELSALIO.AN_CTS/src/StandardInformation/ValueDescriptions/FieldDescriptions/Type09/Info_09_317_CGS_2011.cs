/*
 * Describes field 317 of record type 9 as Mandatory free text with the mnemonic "CGS", through
 * fixed overrides of ValueDescriptions. The character format uses the Unicode type with the
 * arguments 1 and 1000. The value test is an Opaque instance with no arguments. No table, range or
 * literal restricts the content. Each getter returns a newly created object. The aliases inside
 * the namespace bind CharacterConstraints and ValueConstraints to the classes.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Implementation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
	using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints;
	using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints;

	public class Info_09_317_CGS_2011 : ValueDescriptions
	{
		#region ValueDescriptions Member

		#region CharFormat

		public override CharacterConstraints CharFormat
		{
			get
			{
				// This is the only field in this group using Unicode, and 1000 is its upper
				// argument.
				return new CharacterConstraints(1, 1000, new Unicode());
			}
		}

		#endregion

		#region ValueConstraints

		public override ValueConstraints ValueConstraints
		{
			get
			{
				// Opaque takes no arguments, so the character format is the only restriction given
				// here.
				return new ValueConstraints(eValueType.String, new Opaque());
			}
		}

		#endregion

		#region Mnemonic

		public override string Mnemonic
		{
			get
			{
				return "CGS";
			}
		}

		#endregion

		#region Condition

		public override eCondition CondCode
		{
			get
			{
				return eCondition.Mandatory;
			}
		}

		#endregion

		#region ContentDescription

		public override string ContentDescription
		{
			get { return "Growth or Shrinkage Comment"; }
		}

		#endregion

		#region FieldNumber

		public override uint FieldNumber
		{
			get
			{
				// Field 317 is also described by Info_09_317_TGS_2011.
				return 317;
			}
		}

		#endregion

		#region RecordType

		public override uint RecordType
		{
			get
			{
				return 9;
			}
		}

		#endregion

		#endregion
	}
}
