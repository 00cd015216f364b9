/*
 * Describes record type 11, field 26 under mnemonic END, marked Optional. Apart from the mnemonic
 * and the description text, it has exactly the same settings as Info_11_026_SRT_2013.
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
	public class Info_11_026_END_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			get
			{
				// Both numeric arguments are 14, unlike the 1-to-N pairs of the other
				// descriptions, and the characters are limited to digits.
				return new CharacterConstraints(14, 14, new Numeric());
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
				return "Segment Recording End Time";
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
				return "END";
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
				// The value is typed as String with a Complex test rather than as an integer with
				// a range, so the 14 digits get no numeric bound here.
				return new ValueConstraints(eValueType.String, new Complex());
			}
		}
	}
}
