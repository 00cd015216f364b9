/*
 * Describes field 315 of record type 9 as an Optional one-letter code with the mnemonic "PLR",
 * through fixed overrides of ValueDescriptions. It has the same shape as TRV on field 314: one
 * Alphabetic character, then membership in a table. Here the table is the lateral reversal codes
 * from AnsiPelsalioTables2011. Every getter builds its object anew on each read. The aliases
 * inside the namespace make the bare class names resolve to the classes, not to the outer
 * namespaces.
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

	public class Info_09_315_PLR_2011 : ValueDescriptions
	{
		#region ValueDescriptions Member

		#region CharFormat

		public override CharacterConstraints CharFormat
		{
			get
			{
				// 1 and 1 admit a single character only, so a two-letter entry fails at this
				// stage.
				return new CharacterConstraints(1, 1, new Alphabetic());
			}
		}

		#endregion

		#region ValueConstraints

		public override ValueConstraints ValueConstraints
		{
			get
			{
				// Accepted letters are exactly those in TableLateralReversalCodes; editing that
				// table changes this field's valid values. Both true flags go to MemberOfTable
				// unchanged.
				return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2011.TableLateralReversalCodes, true, true));
			}
		}

		#endregion

		#region Mnemonic

		public override string Mnemonic
		{
			get
			{
				return "PLR";
			}
		}

		#endregion

		#region Condition

		public override eCondition CondCode
		{
			get
			{
				// Optional, like field 314.
				return eCondition.Optional;
			}
		}

		#endregion

		#region ContentDescription

		public override string ContentDescription
		{
			get { return "EFS Possible Lateral Reversal"; }
		}

		#endregion

		#region FieldNumber

		public override uint FieldNumber
		{
			get
			{
				return 315;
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
