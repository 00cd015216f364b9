/*
 * Describes mandatory field 2, mnemonic IDC, as an integer from 0 to 99 written in one or two
 * numeric characters. It is tagged with the record type given at construction, which RecordType
 * reports back.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
    public class Info_XX_002_IDC_2011 : ValueDescriptions
    {
        /// <summary>
        /// Leaves RecType at its default of 0, so RecordType reports 0 unless the other constructor
        /// is used.
        /// </summary>
        public Info_XX_002_IDC_2011() { }

        public Info_XX_002_IDC_2011(uint recordType)
        {
            RecType = recordType;
        }

        /// <summary>
        /// Two characters cover the whole range below, since 0 needs one digit and 99 needs two.
        /// </summary>
        public override CharacterConstraints CharFormat => new CharacterConstraints(1, 2, new Numeric());

        public override eCondition CondCode => eCondition.Mandatory;

        public override string ContentDescription => "Information Designation Character";

        public override uint FieldNumber => 2;

        public override string Mnemonic => "IDC";

        public override uint RecordType => RecType;

        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.Integer, new InclusiveRange("0", "99"));

        /// <summary>
        /// Holds the record type returned by RecordType and is set only by the one-argument
        /// constructor.
        /// </summary>
        [XmlIgnore]
        private uint RecType { set; get; }
    }
}
