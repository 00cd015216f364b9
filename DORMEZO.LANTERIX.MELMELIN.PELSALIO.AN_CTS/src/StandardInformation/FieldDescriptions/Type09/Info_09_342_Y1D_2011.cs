/*
 * Describes Y1D, the mandatory first-point Y entry of record type 9, field 342, as an integer from
 * 0 to 99999 in numeric characters. It mirrors Y1C under field 341 except for field number and
 * mnemonic.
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
	public class Info_09_342_Y1D_2011 : ValueDescriptions
	{
		#region Properties

		/// <summary>
		/// Numeric characters with the pair 1 and 5. The five-character limit matches the width of
		/// 99999 in ValueConstraints.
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
		{ get { return 342; }}
		
		/// <summary>
		/// Among the five entries reporting field 342, this mnemonic is what marks the first
		/// point's Y value.
		/// </summary>
		public override string Mnemonic
		{ get { return "Y1D"; }}
		
		public override uint RecordType
		{ get { return 9; }}

		/// <summary>
		/// Allowed integers run from 0 to 99999. Keep this aligned with the matching range in the
		/// other coordinate classes if the span changes.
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
