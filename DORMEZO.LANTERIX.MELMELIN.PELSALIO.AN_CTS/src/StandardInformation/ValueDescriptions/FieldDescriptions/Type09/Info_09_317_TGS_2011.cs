/*
 * Describes field 317 of record type 9 as a Mandatory one-letter code with the mnemonic "TGS",
 * through fixed overrides of ValueDescriptions. The character format admits a single Alphabetic
 * character. The value test then requires that letter to be in the growth or shrinkage code table
 * from AnsiPelsalioTables2011. Each property read creates a fresh object. The aliases inside the
 * namespace make the bare names CharacterConstraints and ValueConstraints bind to the classes.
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

	public class Info_09_317_TGS_2011 : ValueDescriptions
	{
		#region ValueDescriptions Member

		#region CharFormat

		public override CharacterConstraints CharFormat
		{
			get
			{
				// Arguments 1 and 1 allow exactly one character, so any longer code fails here.
				return new CharacterConstraints(1, 1, new Alphabetic());
			}
		}

		#endregion

		#region ValueConstraints

		public override ValueConstraints ValueConstraints
		{
			get
			{
				// Valid codes are whatever TableGrowthOrShrinkageCodes contains. A letter not in
				// it passes the format but fails membership. Both true flags are forwarded
				// unchanged.
				return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2011.TableGrowthOrShrinkageCodes, true, true));
			}
		}

		#endregion

		#region Mnemonic

		public override string Mnemonic
		{
			get
			{
				return "TGS";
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
			get { return "Growth or Shrinkage Type"; }
		}

		#endregion

		#region FieldNumber

		public override uint FieldNumber
		{
			get
			{
				// Field 317 is shared with Info_09_317_CGS_2011, so field number and record type
				// alone match two descriptions; only the mnemonic distinguishes them.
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
