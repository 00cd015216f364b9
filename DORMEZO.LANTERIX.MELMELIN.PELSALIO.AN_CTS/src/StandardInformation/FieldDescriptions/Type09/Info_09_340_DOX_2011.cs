/*
 * Describes the mandatory DOX entry of record type 9 as a whole number from 0 to 99999 in numeric
 * characters. It shares field number 340 with DOL and DOY, and differs from DOY only in mnemonic
 * and description.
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
	public class Info_09_340_DOX_2011 : ValueDescriptions
	{
		#region Properties

		/// <summary>
		/// Numeric with the pair 1 and 5, matching the five digits of 99999. The getter builds a
		/// fresh object on each read, so no instance is shared between callers.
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
		
		/// <summary>
		/// Mandatory, while DOL under the same field number is Optional.
		/// </summary>
		public override eCondition CondCode
		{ get { return eCondition.Mandatory; }}
		
		public override string ContentDescription
		{ get { return "Dot X Coordinate"; }}
		
		public override uint FieldNumber
		{ get { return 340; }}
		
		public override string Mnemonic
		{ get { return "DOX";  }} 
		
		public override uint RecordType
		{ get { return 9; }}
		
		/// <summary>
		/// Every coordinate description in this record type repeats the range 0 to 99999. Widening
		/// or narrowing it means editing each class separately.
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
