/*
 * Describes Y1C, the mandatory first-point Y entry of record type 9, field 341, as a whole number
 * from 0 to 99999 written in numeric characters. It is identical to X1C except for the mnemonic
 * and description text.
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
	public class Info_09_341_Y1C_2011 : ValueDescriptions
	{
		#region Properties

		/// <summary>
		/// Numeric with 1 and 5, which matches the width of the five-digit upper bound used in
		/// ValueConstraints.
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
		{ get { return "Y Coordinate Point 1"; }}
		
		public override uint FieldNumber
		{ get { return 341; }}
		
		/// <summary>
		/// Y1C is the only property that separates this entry from X1C, X2C and Y2C under field
		/// 341.
		/// </summary>
		public override string Mnemonic
		{ get { return "Y1C"; }}
		
		public override uint RecordType
		{ get { return 9; }}

		/// <summary>
		/// Integer values from 0 to 99999, repeated in each coordinate class of this record type.
		/// Keep this range consistent with the five-character limit in CharFormat.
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
