/*
 * Describes field 314 of record type 9 as an Optional one-letter code with the mnemonic "TRV",
 * through fixed overrides of ValueDescriptions. The character format admits one Alphabetic
 * character. The value test then requires that letter to appear in the tonal reversal code table
 * from AnsiPelsalioTables2011. Each property read creates a new object, so nothing is cached. The
 * aliases inside the namespace bind the bare names CharacterConstraints and ValueConstraints to
 * the classes.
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

	public class Info_09_314_TRV_2011 : ValueDescriptions
	{
		#region ValueDescriptions Member

		#region CharFormat

		public override CharacterConstraints CharFormat
		{
			get
			{
				// Arguments 1 and 1 admit exactly one character, so multi-letter codes fail before
				// the table is consulted.
				return new CharacterConstraints(1, 1, new Alphabetic());
			}
		}

		#endregion

		#region ValueConstraints

		public override ValueConstraints ValueConstraints
		{
			get
			{
				// Valid letters are whatever TableTonalReversalCodes holds, so a letter outside it
				// passes the format and fails here; both true flags go to MemberOfTable unchanged.
				return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2011.TableTonalReversalCodes , true, true));
			}
		}

		#endregion

		#region Mnemonic

		public override string Mnemonic
		{
			get
			{
				return "TRV";
			}
		}

		#endregion

		#region Condition

		public override eCondition CondCode
		{
			get
			{
				// Optional, so a record may omit this field.
				return eCondition.Optional;
			}
		}

		#endregion

		#region ContentDescription

		public override string ContentDescription
		{
			get { return "EFS Tonal Reversal"; }
		}

		#endregion

		#region FieldNumber

		public override uint FieldNumber
		{
			get
			{
				return 314;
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
