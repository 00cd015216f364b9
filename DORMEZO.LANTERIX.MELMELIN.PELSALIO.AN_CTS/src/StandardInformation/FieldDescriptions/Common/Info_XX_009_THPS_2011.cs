/*
 * Describes mandatory field 9, mnemonic THPS, as a positive integer from 1 to 99999 written in one
 * to five digits. It is tagged with the record type given to the constructor, which RecordType
 * returns.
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
    public class Info_XX_009_THPS_2011 : ValueDescriptions
    {
        /// <summary>
        /// Leaves RecType at 0, so RecordType reports 0.
        /// </summary>
        public Info_XX_009_THPS_2011() { }

        public Info_XX_009_THPS_2011(uint recordType)
        {
            RecType = recordType;
        }

        /// <summary>
        /// One digit is enough for the minimum of 1 and five digits for the maximum of 99999.
        /// </summary>
        public override CharacterConstraints CharFormat => new CharacterConstraints(1, 5, new Numeric());

        public override eCondition CondCode => eCondition.Mandatory;

        public override string ContentDescription => "Transmitted Horizontal Pixel Scale";

        public override uint FieldNumber => 9;

        public override string Mnemonic => "THPS";

        public override uint RecordType => RecType;

        /// <summary>
        /// A value of 0 fits the one-digit format but fails this range, which starts at 1.
        /// </summary>
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "99999"));

        /// <summary>
        /// Set only by the one-argument constructor.
        /// </summary>
        [XmlIgnore]private uint RecType { set; get; }
    }
}
