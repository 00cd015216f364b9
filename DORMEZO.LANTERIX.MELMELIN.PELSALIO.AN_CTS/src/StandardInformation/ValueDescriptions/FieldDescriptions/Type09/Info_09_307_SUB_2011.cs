/*
 * Describes field 307 of record type 9 by overriding the read-only properties of ValueDescriptions
 * with fixed answers. The value is two alphabetic characters and is typed as a string that must
 * belong to the subclass code table. The field is Dependent and carries the mnemonic "SUB". Each
 * getter builds its result anew on every read, so the class holds no state. The aliases inside the
 * namespace block make the bare names CharacterConstraints and ValueConstraints bind to those
 * classes, not to the outer namespaces with the same names.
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

	public class Info_09_307_SUB_2011: ValueDescriptions
	{
		
		#region ValueDescriptions Member
		
		#region CharFormat
		
		public override CharacterConstraints CharFormat
		{
			get
			{
				// Both numeric arguments are 2, so the range they describe has one point, unlike
				// WDR on the same field number, which passes 1 and 1.
				return new CharacterConstraints(2, 2, new Alphabetic());
			}
		}
		
		#endregion

		#region ValueConstraints
		
		public override ValueConstraints ValueConstraints
		{
			get
			{
				// The accepted codes come from the table in AnsiPelsalioTables2011, so changing
				// that table changes what this field accepts; both true flags go to MemberOfTable
				// unchanged.
				return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2011.TablePatternClassificationCodesSubclass, true, true));
			}
		}
		
		#endregion

		#region Mnemonic
		
		public override string Mnemonic
		{
			get
			{
				return "SUB";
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
				return "subclass";
			}
		}
		
		#endregion
		
		#region FieldNumber
		
		public override uint FieldNumber
		{
			get
			{
				// Info_09_307_WDR_2011 also returns 307 with record type 9, so only the mnemonic
				// tells these two descriptions apart.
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
