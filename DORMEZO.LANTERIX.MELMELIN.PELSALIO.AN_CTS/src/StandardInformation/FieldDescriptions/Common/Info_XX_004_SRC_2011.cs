/*
 * Describes mandatory field 4, mnemonic SRC, as free Unicode text of at least one character. The
 * value is a string checked by an Opaque value test. The record type is stored from the
 * constructor and returned by RecordType.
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
    public class Info_XX_004_SRC_2011 : ValueDescriptions
    {
        /// <summary>
        /// Leaves RecType at 0, so RecordType reports 0.
        /// </summary>
        public Info_XX_004_SRC_2011() { }

        public Info_XX_004_SRC_2011(uint recordType)
        {
            RecType = recordType;
        }

        /// <summary>
        /// Null stands where other fields give a maximum length, so only the lower bound of 1 is
        /// set here.
        /// </summary>
        public override CharacterConstraints CharFormat => new CharacterConstraints(1, null, new Unicode());

        public override eCondition CondCode => eCondition.Mandatory;

        public override string ContentDescription => "Source Agency";

        public override uint FieldNumber => 4;

        public override string Mnemonic => "SRC";

        public override uint RecordType => RecType;
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.String, new Opaque());

        [XmlIgnore]
        private uint RecType { set; get; }
    }
}
