/*
 * Describes field 8, a mandatory single digit. Only the record type varies between instances and
 * is passed to the constructor, while the field number is fixed at 8 in code. The getters build
 * fresh constraint objects on each call and hold no other state.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{
	public class Info_XX_008_SLC_2011 : ValueDescriptions
	{
		public Info_XX_008_SLC_2011()
		{
		}
		/// <summary>
		/// The parameterless constructor leaves RecType at 0, so RecordType reports 0 until this
		/// overload is used.
		/// </summary>
		public Info_XX_008_SLC_2011(uint recordType)
		{
			RecType = recordType;
		}
        [XmlIgnore]
        private uint RecType { get; set; }
		public override CharacterConstraints CharFormat
		{
			get { return new CharacterConstraints(1, 1, new Numeric()); }
		}
		public override ValueConstraints ValueConstraints
		{
			// A single digit can be anything from 0 to 9, so it is these bounds of 0 and 2, not
			// the character format, that narrow the value.
			get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "2")); }
		}
		public override string Mnemonic
		{
			get { return "SLC"; }
		}
		public override eCondition CondCode
		{
			get { return eCondition.Mandatory; }
		}
		public override string ContentDescription
		{
			get { return "Scale Units"; }
		}
		public override uint FieldNumber
		{
			get { return 8; }
		}
		public override uint RecordType
		{
			get { return RecType; }
		}
	}
}
