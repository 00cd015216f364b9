/*
 * Describes field 23 of record type 14, the FRQP quality position, as a mandatory numeric field
 * whose value must be one of a list of string codes. The list is the helper's range for 1 and 10u
 * plus 16 and 17, rebuilt on each read of ValueConstraints.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14
{
	public class Info_14_023_FRQP_2011 : ValueDescriptions //14.023
		{
		public override CharacterConstraints CharFormat
			{ get { return new CharacterConstraints(1, 2, new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Numeric()); } }
		public override eCondition CondCode
			{ get { return eCondition.Mandatory; } }
		public override string ContentDescription
			{ get { return "Friction Ridge Segment Quality Position"; } }
		public override uint FieldNumber
			{ get { return 23; } }
		public override string Mnemonic
			{ get { return "FRQP"; } }
		public override uint RecordType
			{ get { return 14; } }
		public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
			{
			get
				{ 
				// Each read builds the base list from the range helper for 1 and 10u.
				System.Collections.Generic.List<string> vals = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ListUtilities.GetStringListFromRange(1, 10u); 
				// 16 and 17 are added by hand because they lie past the range end of 10.
				vals.Add("16");
				vals.Add("17");
				return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(Library_AN.Values.eValueType.String, new MemberOf(vals, false)); 
				}
			}
		}
	}
