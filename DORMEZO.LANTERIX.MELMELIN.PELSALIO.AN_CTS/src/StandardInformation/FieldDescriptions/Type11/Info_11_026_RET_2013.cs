/*
 * Describes record type 11, field 26 under mnemonic RET as a Mandatory positive integer made of
 * digits. It is constrained by a GreaterThan test against "2". It pairs by name with
 * Info_11_026_RST_2013, whose value is bounded by an InclusiveRange instead.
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
	public class Info_11_026_RET_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			get
			{
				// null is given as the second argument, where RST passes 11.
				return new CharacterConstraints(1, null, new Numeric());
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
				return "Relative End Time";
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
				return "RET";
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
				// The limit is given as the string "2", the same form the range tests in the
				// sibling descriptions use.
				return new ValueConstraints(eValueType.PositiveInteger, new GreaterThan("2", true));
			}
		}
	}
}
