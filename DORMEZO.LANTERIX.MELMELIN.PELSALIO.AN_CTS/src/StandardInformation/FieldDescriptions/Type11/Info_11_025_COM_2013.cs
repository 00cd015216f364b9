/*
 * Describes record type 11, field 25 under mnemonic COM as an Optional free-text comment: Unicode
 * characters, typed as a String and checked only by an Opaque test. Field 25 is also described by
 * Info_11_025_DAU_2013, and mnemonic COM appears again for field 26. Both the field number and the
 * mnemonic are needed to pick this description.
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
	public class Info_11_025_COM_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			get
			{
				// null is passed as the second argument, where Info_11_025_DAU_2013 passes 300.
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
				return "Comments";
			}
		}
		public override uint FieldNumber
		{
			get
			{
				return 25u;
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
