/*
 * Describes field 21 of record type 14, the FRSP segment position, as a mandatory numeric field
 * whose value must come from a fixed list of string codes. The list is the helper's range for 1
 * and 10 plus the codes 16 and 17, the same set the FRAP, FRNP, FRQP and FRAS descriptions of
 * record 14 build.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14
{
	public class Info_14_021_FRSP_2011 : ValueDescriptions //14.021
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
			{ get { return 14; } }
		public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
			{
            get 
				{
		        // The int literal 10 is passed here where sibling files pass 10u; each read still
		        // builds a new list.
		        List<string> vals = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ListUtilities.GetStringListFromRange(1, 10);
		        // 16 and 17 are beyond the range end of 10 and must be added separately to be
		        // accepted.
		        vals.Add("16");
		        vals.Add("17");
			    // The check compares the value as a string against this list.
			    return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(Library_AN.Values.eValueType.String, new MemberOf(vals, false)); 
				} 
			} 
		}
	}
