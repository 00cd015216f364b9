/*
 * Describes Y2D, the mandatory second-point Y entry of record type 9, field 342, as an integer
 * from 0 to 99999 in numeric characters. With X1D, X2D and Y1D it forms the four coordinate
 * entries next to TPD under field 342.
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
	public class Info_09_342_Y2D_2011 : ValueDescriptions
	{
		#region Properties

		/// <summary>
		/// The pair 1 and 5 with Numeric covers every value in the 0 to 99999 range, from one digit
		/// to five.
		/// </summary>
		public override CharacterConstraints CharFormat
		{
			get
			{
				return new CharacterConstraints(
					1, 
					5,
					new Numeric());
			}
		}

		public override eCondition CondCode
		{ get { return eCondition.Mandatory; }}
		
		public override string ContentDescription
		{ get { return "Y Coordinate Point 2"; }}
		
		public override uint FieldNumber
		{ get { return 342; }}
		
		/// <summary>
		/// Field 342 is reported by five descriptions, so this mnemonic must stay distinct from
		/// TPD, X1D, X2D and Y1D.
		/// </summary>
		public override string Mnemonic
		{ get { return "Y2D"; }}
		
		public override uint RecordType
		{ get { return 9; }}

		/// <summary>
		/// String bounds 0 and 99999 define the integer range, and a new instance is returned on
		/// each read.
		/// </summary>
		public override ValueConstraints ValueConstraints
		{
			get
			{
				return
					new ValueConstraints(
						eValueType.Integer,
						new InclusiveRange("0", "99999", false, false)
					) ;
			}
		}
		#endregion // Properties
	}
}
