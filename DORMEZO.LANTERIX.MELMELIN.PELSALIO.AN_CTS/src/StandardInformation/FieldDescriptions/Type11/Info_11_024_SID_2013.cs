/*
 * Gives the fixed description of record type 11, field 24 under mnemonic SID by overriding the
 * ValueDescriptions properties: Mandatory, digits only, and a positive integer from "1" to
 * "600000". Info_11_024_TRK_2013 also reports field 24, so the mnemonic is what tells the two
 * apart.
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
	public class Info_11_024_SID_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			get
			{
				// The 6 here equals the number of digits in 600000 in ValueConstraints. Changing
				// one of these limits without the other lets the two checks disagree.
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
				return 24u;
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
