/*
 * Describes record type 11, field 24 under mnemonic TRK, marked Dependent. The value is a list of
 * non-negative integers between "0" and "9999", separated by '|'. It shares field number 24 with
 * Info_11_024_SID_2013 and is told apart from it by its mnemonic.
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
	public class Info_11_024_TRK_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			get
			{
				// Byte 124 is the ASCII code of '|', the same separator passed to
				// ListInclusiveRange below. This lets the vertical bar appear beside the digits.
				return new CharacterConstraints(1, 49994, new NumericSpecial(new byte[] { 124 }));
			}
		}
		public override eCondition CondCode
		{
			get
			{
				return eCondition.Dependent;
			}
		}
		public override string ContentDescription
		{
			get
			{
				return "Track and Channel Number List";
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
				return "TRK";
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
				// The separator char here and the byte given to NumericSpecial above must be the
				// same character.
				return new ValueConstraints(eValueType.NonNegativeInteger, new ListInclusiveRange(
					"0",
					"9999", false, false, '|'));
			}
		}
	}
}
