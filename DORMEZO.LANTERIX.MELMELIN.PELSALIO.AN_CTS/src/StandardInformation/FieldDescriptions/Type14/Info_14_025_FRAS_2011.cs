/*
 * Describes field 25 of record type 14, the FRAS alternate segment position, as mandatory and
 * numeric with a fixed code list. Its accepted codes are the helper's range for 1 and 10 plus 16
 * and 17, the same set as the other position fields of record 14.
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
	public class Info_14_025_FRAS_2011 : ValueDescriptions //14.025
		{
		public override CharacterConstraints CharFormat
			{ get { return new CharacterConstraints(1, 2, new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Numeric()); } }
		public override eCondition CondCode
			{ get { return eCondition.Mandatory; } }
		public override string ContentDescription
			{ get { return "Friction Ridge Alternate Segment Position"; } }
		public override uint FieldNumber
			{ get { return 25; } }
		public override string Mnemonic
			{ get { return "FRAS"; } }
		public override uint RecordType
			{ get { return 14; } }
		public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
			{
            get
				{		
		        // The int literal 10 is passed here where some sibling files pass 10u; each read
		        // builds a new list.
		        List<string> vals = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ListUtilities.GetStringListFromRange(1, 10);
		        // 16 and 17 are beyond 10 and would be rejected without these appends.
		        vals.Add("16");
		        vals.Add("17");
                // The value is tested as a string for membership in the list.
                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(eValueType.String, new MemberOf(vals, false)); 
				} 
			} 
		}
	}
