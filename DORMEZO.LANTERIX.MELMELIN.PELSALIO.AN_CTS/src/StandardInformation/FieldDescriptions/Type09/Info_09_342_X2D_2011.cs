/*
 * Describes X2D, the mandatory second-point X entry of record type 9, field 342, as an integer
 * from 0 to 99999 in numeric characters. It differs from X1D, Y1D and Y2D only in mnemonic and
 * description.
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
	public class Info_09_342_X2D_2011 : ValueDescriptions
	{
		#region Properties

		/// <summary>
		/// The 1 and 5 with Numeric fit values from 0, one digit, up to 99999, five digits.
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
		
		/// <summary>
		/// Shares this text with X2C under field 341, so field number and mnemonic are what
		/// distinguish them.
		/// </summary>
		public override string ContentDescription
		{ get { return "X Coordinate Point 2"; }}
		
		public override uint FieldNumber
		{ get { return 342; }}
		
		public override string Mnemonic
		{ get { return "X2D"; }}
		
		public override uint RecordType
		{ get { return 9; }}

		/// <summary>
		/// A fresh ValueConstraints is built on every read, with integer bounds given as the
		/// strings 0 and 99999.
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
