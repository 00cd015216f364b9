/*
 * Describes record type 11, field 26 under mnemonic SID: a Mandatory positive integer of digits
 * between "1" and "600000". Every property except FieldNumber equals Info_11_024_SID_2013.
 * Changing the identifier rules in one class leaves the other unchanged.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
	public class Info_11_026_SID_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			get
			{
				// The 6 matches the six digits of 600000 in ValueConstraints.
				return new CharacterConstraints(1, 6, new Numeric());
			}
		}
		public override eCondition CondCode
		{
			get
			{
				return eCondition.Mandatory;
			}
		}
		public override string ContentDescription
		{
			get
			{
				return "Segment Identifier";
			}
		}
		public override uint FieldNumber
		{
			get
			{
				// This is the only value that differs from the field 24 SID description.
				return 26u;
			}
		}
		public override string Mnemonic
		{
			get
			{
				return "SID";
			}
		}
		public override uint RecordType
		{
			get
			{
				return 11u;
			}
		}
		public override ValueConstraints ValueConstraints
		{
			get
			{
				return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "600000", false, false));
			}
		}
	}
}
