/*
 * Describes record type 11, field 26 under mnemonic RST as a Mandatory positive integer of digits.
 * An InclusiveRange accepts it between "1" and "99999999999".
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
	public class Info_11_026_RST_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			get
			{
				// The 11 equals the number of digits in the upper value 99999999999, so both
				// limits have to move together.
				return new CharacterConstraints(1, 11, new Numeric());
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
				return "Relative Start Time";
			}
		}
		public override uint FieldNumber
		{
			get
			{
				return 26u;
			}
		}
		public override string Mnemonic
		{
			get
			{
				return "RST";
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
				// 99999999999 is larger than int.MaxValue (2147483647), so this bound would not
				// fit in an int if parsed as one.
				return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "99999999999", false, false));
			}
		}
	}
}
