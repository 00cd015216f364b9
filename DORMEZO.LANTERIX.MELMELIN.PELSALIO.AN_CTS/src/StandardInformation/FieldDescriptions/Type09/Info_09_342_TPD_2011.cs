/*
 * Describes TPD, the mandatory entry of record type 9, field 342, as a string of alphanumeric
 * characters that must be one of the codes in a table. Field 342 also carries the X1D, X2D, Y1D
 * and Y2D coordinate entries, and TPD is the only non-numeric one among them.
 */
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
	public class Info_09_342_TPD_2011 : ValueDescriptions
	{
		#region Properties

		/// <summary>
		/// Alphanumeric with the pair 2 and 5, unlike the single-letter format of the other code
		/// fields in this record type.
		/// </summary>
		public override CharacterConstraints CharFormat
		{ get { return new CharacterConstraints(
			2, 
			5,
			new Alphanumeric());  }}
		
		public override eCondition CondCode
		{ get { return eCondition.Mandatory; }}
		
		/// <summary>
		/// The description text Type is also used by CLT under field 343, so descriptions do not
		/// identify an entry on their own. Field number and mnemonic do.
		/// </summary>
		public override string ContentDescription
		{ get { return "Type"; }}
		
		public override uint FieldNumber
		{ get { return 342; }}
		
		public override string Mnemonic
		{ get { return "TPD"; }}
		
		public override uint RecordType
		{ get { return 9; }}

		/// <summary>
		/// Values must belong to TableEfsCodesForPermanentFlexionCreases, which is reached through
		/// the using static import. Changes to that table change what passes here.
		/// </summary>
		public override ValueConstraints ValueConstraints
		{
			get
			{
				return
					new ValueConstraints(
						eValueType.String,
						new MemberOfTable<string>(AnsiPelsalioTables2011.TableEfsCodesForPermanentFlexionCreases)
					);
			}
		}
		#endregion // Properties
	}
}
