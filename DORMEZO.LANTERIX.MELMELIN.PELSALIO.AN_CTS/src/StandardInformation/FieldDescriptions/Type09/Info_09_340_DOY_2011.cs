/*
 * Describes the mandatory DOY entry of record type 9, field 340, as an integer from 0 to 99999
 * written in up to five numeric characters. It mirrors DOX in every property except the mnemonic
 * and the description text.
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
	public class Info_09_340_DOY_2011 : ValueDescriptions
	{
		#region Properties

		/// <summary>
		/// The 1 and 5 given with Numeric line up with the five-digit ceiling 99999 in
		/// ValueConstraints. Change both together, or the character check and the range check
		/// disagree.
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
		{ get { return "Dot Y Coordinate"; }}
		
		public override uint FieldNumber
		{ get { return 340; }}
		
		/// <summary>
		/// DOY is the only value that separates this entry from DOX, since both report field 340
		/// and record type 9.
		/// </summary>
		public override string Mnemonic
		{ get { return "DOY";  }} 
		
		public override uint RecordType
		{ get { return 9; }}
		
		/// <summary>
		/// Bounds 0 and 99999 are passed as strings, so the lower end admits a value of zero.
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
