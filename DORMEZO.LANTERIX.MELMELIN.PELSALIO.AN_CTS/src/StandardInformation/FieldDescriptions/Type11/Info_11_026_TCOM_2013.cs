/*
 * Describes record type 11, field 26 under mnemonic TCOM as Optional Unicode text, typed as a
 * String with an Opaque test. Its settings match the two COM descriptions apart from mnemonic,
 * field number and description text.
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
	public class Info_11_026_TCOM_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			get
			{
				// null is passed as the second argument, as in both COM descriptions. TMD, in the
				// same field, passes 300 instead.
				return new CharacterConstraints(1, null, new Unicode());
			}
		}
		public override eCondition CondCode
		{
			get
			{
				return eCondition.Optional;
			}
		}
		public override string ContentDescription
		{
			get
			{
				return "Timing Comments";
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
				return "TCOM";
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
				// A new ValueConstraints is built on every read.
				return new ValueConstraints(eValueType.String, new Opaque());
			}
		}
	}
}
