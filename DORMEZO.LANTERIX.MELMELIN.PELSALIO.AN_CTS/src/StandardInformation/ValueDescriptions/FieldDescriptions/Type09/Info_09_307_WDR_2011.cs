/*
 * Describes field 307 of record type 9 through fixed overrides of ValueDescriptions. The value is
 * one alphabetic character, typed as a string and checked against the whorl-delta relationship
 * table. The field is Dependent and has the mnemonic "WDR". Every getter creates a new object on
 * each read, so nothing is cached between callers. The aliases inside the namespace block make the
 * bare type names resolve to the CharacterConstraints and ValueConstraints classes rather than to
 * the enclosing namespaces with those names.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Implementation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
	using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints;
	using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints;

	public class Info_09_307_WDR_2011: ValueDescriptions
	{
		
		#region ValueDescriptions Member
		
		#region CharFormat
		
		public override CharacterConstraints CharFormat
		{
			get
			{
				// Passing 1 and 1 admits exactly one character, while SUB on field 307 passes 2
				// and 2.
				return new CharacterConstraints(1, 1, new Alphabetic());
			}
		}
		
		#endregion

		#region ValueConstraints
		
		public override ValueConstraints ValueConstraints
		{
			get
			{
				// The set of valid letters is whatever
				// TablePatternClassificationCodesWhorlDeltaRelationship holds. A letter missing
				// from that table passes the one-letter format but fails this membership test.
				// Both true flags are forwarded unchanged.
				return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2011.TablePatternClassificationCodesWhorlDeltaRelationship, true, true));
			}
		}
		
		#endregion

		#region Mnemonic
		
		public override string Mnemonic
		{
			get
			{
				return "WDR";
			}
		}
		
		#endregion
		
		#region Condition
		
		public override eCondition CondCode
		{
			get
			{
				return eCondition.Dependent;
			}
		}
		
		#endregion
		
		#region ContentDescription
		
		public override string ContentDescription
		{
			get
			{
				return "whorl-delta relationship";
			}
		}
		
		#endregion
		
		#region FieldNumber
		
		public override uint FieldNumber
		{
			get
			{
				// Field number 307 is shared with Info_09_307_SUB_2011, so a lookup by number and
				// record type alone finds two descriptions.
				return 307;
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
