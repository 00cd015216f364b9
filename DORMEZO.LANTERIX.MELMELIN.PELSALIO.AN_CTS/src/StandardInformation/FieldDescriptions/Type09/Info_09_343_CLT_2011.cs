/*
 * Describes CLT, the mandatory entry of record type 9, field 343, as a one-letter alphabetic
 * string drawn from a fixed inline list rather than a table. Field 343 also carries the CLX and
 * CLY coordinates, which are kept apart from this entry by mnemonic.
 */
using System.Collections.Generic;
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
	public class Info_09_343_CLT_2011 : ValueDescriptions
	{
		#region Properties

		/// <summary>
		/// Alphabetic with the pair 1 and 1, suited to the single-letter codes listed in
		/// ValueConstraints.
		/// </summary>
		public override CharacterConstraints CharFormat
		{ get { return new CharacterConstraints(
			1, 
			1,
			new Alphabetic());  }}
		
		public override eCondition CondCode
		{ get { return eCondition.Mandatory; }}
		
		/// <summary>
		/// The same Type text appears on TPD under field 342, so only field number and mnemonic
		/// identify this entry.
		/// </summary>
		public override string ContentDescription
		{ get { return "Type"; }}
		
		public override uint FieldNumber
		{ get { return 343; }}
		
		public override string Mnemonic
		{ get { return "CLT"; }}
		
		public override uint RecordType
		{ get { return 9; }}

		public override ValueConstraints ValueConstraints
		{
			get
			{
				return
					new ValueConstraints(
						eValueType.String,
						new MemberOf(new List<string>{"P", "I", "D"}, false)
					);
			}
		}
		#endregion // Properties
	}
}
