/*
 * Describes field 21 of record type 15, FRSP, as a mandatory numeric field whose value must be one
 * of a hand-built list of string codes. The list mixes single codes with one helper range, and it
 * is built again on each read of ValueConstraints.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type15
{
	public class Info_15_021_FRSP_2013 : ValueDescriptions //15.021
		{
		public override CharacterConstraints CharFormat
			{ get { return new CharacterConstraints(1, 2, new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Numeric()); } }
		public override eCondition CondCode
			{ get { return eCondition.Mandatory; } }
		public override string ContentDescription
			{ get { return "Friction Ridge Segment Position"; } }
		public override uint FieldNumber
			{ get { return 21; } }
		public override string Mnemonic
			{ get { return "FRSP"; } }
		public override uint RecordType
			{ get { return 15; } }
		public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
			{
			get
				{
				    // The list starts with 22 on its own; 23 is not added, since the range below
				    // starts at 24.
				    var vals = new List<string> { "22" };
				    // The helper range for 24 and 36 is appended after 22.
				    vals.AddRange(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ListUtilities.GetStringListFromRange(24, 36));
				    // 81 and 82 are added, but 83 and 84 are not added here.
				    vals.Add("81");
				    vals.Add("82");
				    // 85 and 86 follow, so the codes above 80 are 81, 82, 85 and 86.
				    vals.Add("85");
				    vals.Add("86");

                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(eValueType.String, new MemberOf(vals, false)); 				
				} 
			} 
		}
	}
