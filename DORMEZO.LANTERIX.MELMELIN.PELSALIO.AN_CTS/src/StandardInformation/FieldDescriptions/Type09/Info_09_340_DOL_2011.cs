/*
 * Describes the optional DOL entry of record type 9 as an integer written in numeric characters.
 * Field number 340 is also reported by the DOX and DOY descriptions, so the mnemonic is what tells
 * the three apart.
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
	public class Info_09_340_DOL_2011 : ValueDescriptions
	{
		#region Properties

		/// <summary>
		/// Numeric characters with the pair 1 and 2, which fits the two digits of the upper bound
		/// 99 set below.
		/// </summary>
		public override CharacterConstraints CharFormat
		{ get { return new CharacterConstraints(
			1, 
			2,
			new Numeric());  }}
		
		/// <summary>
		/// Optional, unlike the Mandatory DOX and DOY entries that share field number 340.
		/// </summary>
		public override eCondition CondCode
		{ get { return eCondition.Optional; }}
		
		public override string ContentDescription
		{ get { return "Dot Length"; }}
		
		public override uint FieldNumber
		{ get { return 340; }}
		
		public override string Mnemonic
		{ get { return "DOL"; }}
		
		public override uint RecordType
		{ get { return 9; }}

		/// <summary>
		/// Integers from 1 to 99, with the bounds given as strings. Zero lies below this range,
		/// while the coordinate entries of this record type start at 0.
		/// </summary>
		public override ValueConstraints ValueConstraints
		{
			get
			{
				return
					new ValueConstraints(
						eValueType.Integer,
						new InclusiveRange("1", "99", false, false)
					) ;
			}
		}
		#endregion // Properties
	}
}
