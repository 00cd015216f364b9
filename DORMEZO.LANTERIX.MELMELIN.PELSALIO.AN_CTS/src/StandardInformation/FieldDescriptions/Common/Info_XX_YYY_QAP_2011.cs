/*
 * Describes a mandatory numeric field with mnemonic QAP. Its record type and field number are not
 * fixed: the caller passes them in, so one class can serve wherever the field appears. The
 * character format is Numeric, and the value must be a positive integer in the InclusiveRange "1"
 * to "65535". Each getter builds a new constraint object on every access.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
    public class Info_XX_YYY_QAP_2011 : ValueDescriptions
    {
        [XmlIgnore]
        private uint RecType { get; set; }

        [XmlIgnore]
        private uint FieldNum { get; set; }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. An instance built this way
        /// reports 0 for both RecordType and FieldNumber, because the uint properties keep their
        /// default.
        /// </summary>
        public Info_XX_YYY_QAP_2011()
        {
        }

        public Info_XX_YYY_QAP_2011(uint recordType, uint fieldNum)
        {
            RecType = recordType;
            FieldNum = fieldNum;
        }

        /// <summary>
        /// The 5 here agrees with the range below: 65535, the largest value allowed, has five
        /// digits.
        /// </summary>
        public override CharacterConstraints CharFormat => new CharacterConstraints(1, 5, new Numeric());
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "65535", false, false));
        public override string Mnemonic => "QAP";
        public override eCondition CondCode => eCondition.Mandatory;
        public override string ContentDescription => "Algorithm Product Identification";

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
