/*
 * Describes field 31 of record type 14 under the mnemonic FAP as a numeric field with a dependent
 * condition and an explicit list of seven string codes. Its format passes 2 for both numbers, and
 * every listed code has two digits.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14
{
	public class Info_14_031_FAP_2011 : ValueDescriptions //14.031
		{
		/// <summary>
		/// Both numbers are 2 here, where the sibling fields pass 1 and 2.
		/// </summary>
		public override CharacterConstraints CharFormat
			{ get { return new CharacterConstraints(2, 2, new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Numeric()); } }
		public override eCondition CondCode
			{ get { return eCondition.Dependent; } }
		public override string ContentDescription
			{ get { return "Friction Ridge Segment Position"; } }
		public override uint FieldNumber
			{ get { return 31; } }
		public override string Mnemonic
			{ get { return "FAP"; } }
		public override uint RecordType
			{ get { return 14; } }
		public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
			{
		    get
				{ 
		        // The codes are listed one by one rather than from a range; they rise by 10 from
		        // 10 to 60, with 45 added between 40 and 50.
		        var vals = new System.Collections.Generic.List<string>{"10", "20", "30", "40", "45", "50", "60"};
    			return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(eValueType.String, new MemberOf(vals, false));  
				}
		    }
		}
	}
