/*
 * Describes record type 11, field 26 under mnemonic TMD, marked Dependent: Unicode text typed as a
 * String with an Opaque test.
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
	public class Info_11_026_TMD_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			get
			{
				// The arguments 1, 300 and Unicode are the same as in Info_11_025_DAU_2013, the
				// other Dependent Unicode description here.
				return new CharacterConstraints(1, 300, new Unicode());
			}
		}
		public override eCondition CondCode
		{
			get
			{
				// Dependent is shared with DAU and TRK. TMD is the only Dependent entry among the
				// field 26 descriptions.
				return eCondition.Dependent;
			}
		}
		public override string ContentDescription
		{
			get
			{
				return "Time Source Description Text";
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
				return "TMD";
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
				// Each read builds a fresh ValueConstraints.
				return new ValueConstraints(eValueType.String, new Opaque());
			}
		}
	}
}
