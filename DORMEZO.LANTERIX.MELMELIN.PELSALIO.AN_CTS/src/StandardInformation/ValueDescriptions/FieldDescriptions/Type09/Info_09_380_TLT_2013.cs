/*
 * Describes a mandatory field 380 component of record type 9 that holds a positive integer of one
 * or two digits, limited to 1 through 99. It derives straight from ValueDescriptions, so these
 * overrides are the whole definition.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
	public class Info_09_380_TLT_2013 : ValueDescriptions
	{
		override public CharacterConstraints CharFormat
		{
			get
			{
				// The bounds of 1 and 2 characters fit the range below: "99" is the longest value
				// it allows.
				return new CharacterConstraints(1, 2, new Numeric());
			}
		}
		override public ValueConstraints ValueConstraints
		{
			get
			{
				// The range starts at "1", not "0", in line with PositiveInteger. A value of 0 is
				// rejected even though it fits the one-to-two-digit format.
				return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "99", false, false));
			}
		}
		override public string Mnemonic { get { return "TLT"; } }
		override public eCondition CondCode { get { return eCondition.Mandatory; } }
		override public string ContentDescription { get { return "Line Thickness"; } }
		override public uint FieldNumber { get { return 380; } }
		override public uint RecordType { get { return 9; } }
	}
}
