/*
 * Describes a mandatory field 380 component of record type 9 that holds a non-negative integer of
 * one to five digits, from 0 to 99999. TXB, TYA and TYB are built the same way and differ only in
 * mnemonic and description.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
	public class Info_09_380_TXA_2013 : ValueDescriptions
	{
		override public CharacterConstraints CharFormat
		{
			get
			{
				// Five characters is just enough for the largest allowed value, "99999". Raising
				// the range maximum would also need a larger bound here.
				return new CharacterConstraints(1, 5, new Numeric());
			}
		}
		override public ValueConstraints ValueConstraints
		{
			get
			{
				// The range's trailing flag is false, unlike the true used by the MXC, XCC and XCD
				// ranges with the same bounds.
				return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99999", false, false));
			}
		}
		override public string Mnemonic { get { return "TXA"; } }
		override public eCondition CondCode { get { return eCondition.Mandatory; } }
		override public string ContentDescription { get { return "X Coordinate Point A"; } }
		/// <summary>
		/// Shares field number 380 with the other line and coordinate descriptions; "TXA" is what
		/// separates it.
		/// </summary>
		override public uint FieldNumber { get { return 380; } }
		override public uint RecordType { get { return 9; } }
	}
}
