/*
 * Describes record type 11, field 26 under mnemonic COM as Optional Unicode text, typed as a
 * String with an Opaque test. It matches Info_11_025_COM_2013 in every property except FieldNumber
 * and the ContentDescription text, "Comment" against "Comments".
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
	public class Info_11_026_COM_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			get
			{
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
				return "Comment";
			}
		}
		public override uint FieldNumber
		{
			get
			{
				// Field 26 is shared with seven other descriptions here (END, RET, RST, SID, SRT,
				// TCOM, TMD). The number alone does not identify this description, but together
				// with the mnemonic it does.
				return 26u;
			}
		}
		public override string Mnemonic
		{
			get
			{
				return "COM";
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
				return new ValueConstraints(eValueType.String, new Opaque());
			}
		}
	}
}
