/*
 * Describes field 22 of record type 14 under the mnemonic FRNP as a mandatory numeric field
 * limited to a list of string codes. The IQS description in this folder also reports field number
 * 22 for record type 14, with a different code list and format. ValueConstraints builds a new list
 * on each read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14
{
	public class Info_14_022_FRNP_2011 : ValueDescriptions //14.022
		{
		public override CharacterConstraints CharFormat
			{ get { return new CharacterConstraints(1, 2, new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Numeric()); } }
		public override eCondition CondCode
			{ get { return eCondition.Mandatory; } }
		public override string ContentDescription
			{ get { return "Friction Ridge PELSALIO Quality Position"; } }
		public override uint FieldNumber
			{ get { return 22; } }
		public override string Mnemonic
			{ get { return "FRNP"; } }
		public override uint RecordType
			{ get { return 14; } }
		public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
			{
            get 
				{
				// The list starts from the helper's range for 1 and 10u and is built again on each
				// read.
				System.Collections.Generic.List<string> vals = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ListUtilities.GetStringListFromRange(1, 10u); 
				// 16 and 17 are above 10 and are appended here so they join the accepted codes.
				vals.Add("16");
				vals.Add("17");
				return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(Library_AN.Values.eValueType.String, new MemberOf(vals, false)); 
				} 
			} 
		}
	}
