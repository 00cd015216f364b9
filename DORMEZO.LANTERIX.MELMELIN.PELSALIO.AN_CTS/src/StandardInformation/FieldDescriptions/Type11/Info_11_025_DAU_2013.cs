/*
 * Describes record type 11, field 25 under mnemonic DAU, marked Dependent: Unicode text typed as a
 * String with an Opaque value test. It shares field number 25 with Info_11_025_COM_2013. It
 * differs from that class in its condition and in passing 300 to CharacterConstraints instead of
 * null.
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
	public class Info_11_025_DAU_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			get
			{
				// Info_11_026_TMD_2013 uses the same arguments 1, 300 and Unicode.
				return new CharacterConstraints(1, 300, new Unicode());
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
				return "Diarization Authority Organization Name";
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
				return "DAU";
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
				// Each read returns a new ValueConstraints object, so callers never share one
				// instance.
				return new ValueConstraints(eValueType.String, new Opaque());
			}
		}
	}
}
