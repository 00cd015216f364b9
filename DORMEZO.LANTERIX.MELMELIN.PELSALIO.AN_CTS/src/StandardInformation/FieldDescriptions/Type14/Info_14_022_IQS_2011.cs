/*
 * Describes an image quality score as field 22 of record type 14, mandatory and numeric, and
 * limits it to a small range of scores plus two high codes. It reports the same field number as
 * the FRNP description in this folder but accepts a different set of values.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14
{
	public class Info_14_022_IQS_2011 : ValueDescriptions //14.022
		{
		/// <summary>
		/// The number passed with Numeric is 3 here, against 2 in the position fields; the added
		/// codes 254 and 255 have three digits.
		/// </summary>
		public override CharacterConstraints CharFormat
			{ get { return new CharacterConstraints(1, 3, new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Numeric()); } }
		public override eCondition CondCode
			{ get { return eCondition.Mandatory; } }
		public override string ContentDescription
			{ get { return "PELSALIO Image Quality Score"; } }
		public override uint FieldNumber
			{ get { return 22; } }
		public override string Mnemonic
			{ get { return "IQS"; } }
		public override uint RecordType
			{ get { return 14; } }
		public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
			{
		    get 
			{ 
				// Scores come from the helper's range for 1 and 5u, built fresh on each read.
				System.Collections.Generic.List<string> vals = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ListUtilities.GetStringListFromRange(1, 5u); 
	            // 254 and 255 are appended after the range, so every value between the range end
	            // and 254 stays outside the list.
	            vals.Add("254");
	            vals.Add("255");
				return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(Library_AN.Values.eValueType.String, new MemberOf(vals, false)); 
			} 
		    } 
		}
	}
