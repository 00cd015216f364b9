/*
 * Describes a mandatory field 380 component of record type 9 that holds six hexadecimal
 * characters. Its value is read as hexadecimal within "000000" to "FFFFFF". It derives straight
 * from ValueDescriptions, and each constraint getter builds new objects on every read.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
	public class Info_09_380_TLC_2013 : ValueDescriptions
	{
		override public CharacterConstraints CharFormat
		{
			get
			{
				// Both bounds are 6, and the Hexadecimal character type admits only hex digits, so
				// the text always has exactly six of them.
				return new CharacterConstraints(6, 6, new Hexadecimal());
			}
		}
		override public ValueConstraints ValueConstraints
		{
			get
			{
				// "FFFFFF" is 16777215 in decimal, the largest six-digit hex value. This range
				// therefore accepts any text that already passed the six-character format.
				return new ValueConstraints(eValueType.Hexadecimal, new InclusiveRange("000000", "FFFFFF", false, false));
			}
		}
		override public string Mnemonic { get { return "TLC"; } }
		/// <summary>
		/// Field number 380 is shared with the TLT, TXA, TXB, TYA and TYB descriptions. Mnemonic,
		/// not field number, tells these apart.
		/// </summary>
		override public eCondition CondCode { get { return eCondition.Mandatory; } }
		override public string ContentDescription { get { return "Line Color"; } }
		override public uint FieldNumber { get { return 380; } }
		override public uint RecordType { get { return 9; } }
	}
}
