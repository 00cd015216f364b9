/*
 * Describes a mandatory field that holds a four-character hexadecimal value. Both its record type
 * and its field number come from the constructor rather than being fixed in code. Each property
 * getter returns a constant or a newly built constraint object, so nothing is shared between
 * reads.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
	public class Info_XX_YYY_QAV_2011 : ValueDescriptions
	{
		public Info_XX_YYY_QAV_2011()
		{
		}
		/// <summary>
		/// Without this overload RecType and FieldNum keep the uint default of 0, and RecordType
		/// and FieldNumber then report 0.
		/// </summary>
		public Info_XX_YYY_QAV_2011(uint recordType, uint fieldNum)
		{
			RecType = recordType;
			FieldNum = fieldNum;
		}
        [XmlIgnore]
        private uint RecType { get; set; }
        [XmlIgnore]
        private uint FieldNum { get; set; }
		public override CharacterConstraints CharFormat
		{
			// Exactly four hexadecimal characters is just enough to spell every value from 0000 to
			// FFFF, the bounds passed below.
			get { return new CharacterConstraints(4, 4, new Hexadecimal()); }
		}
		public override ValueConstraints ValueConstraints
		{
			get { return new ValueConstraints(eValueType.Hexadecimal, new InclusiveRange("0000", "FFFF")); }
		}
		public override string Mnemonic
		{
			get { return "QAV"; }
		}
		public override eCondition CondCode
		{
			get { return eCondition.Mandatory; }
		}
		public override string ContentDescription
		{
			get { return "Algorithm Vendor Identification"; }
		}
		public override uint FieldNumber
		{
			get { return FieldNum; }
		}
		public override uint RecordType
		{
			get { return RecType; }
		}
	}
}
