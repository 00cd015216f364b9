/*
 * Describes field 8 for the record type given at construction: a mandatory single digit, whose
 * allowed values are set by the range rule below.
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
    /// <summary>
    /// Field 8, the scale units. It is mandatory and a single digit.
    /// </summary>
    public class Info_XX_008_SLC_2011 : ValueDescriptions
    {
        /// <summary>
        /// Without a record type, RecType stays at its default of 0, and RecordType returns that 0.
        /// </summary>
        public Info_XX_008_SLC_2011() { }

        public Info_XX_008_SLC_2011(uint recordType)
        {
            // Within this class, this is the only place RecType is assigned.
            RecType = recordType;
        }

        /// <summary>
        /// Exactly one digit, so a padded value such as "02" fails the format even though its
        /// number lies in range.
        /// </summary>
        public override CharacterConstraints CharFormat => new CharacterConstraints(1, 1, new Numeric());

        public override eCondition CondCode => eCondition.Mandatory;

        public override string ContentDescription => "Scale Units";

        public override uint FieldNumber => 8;

        public override string Mnemonic => "SLC";

        public override uint RecordType => RecType;

        /// <summary>
        /// Only 0, 1 and 2 pass, so any other single digit is rejected even though it fits the
        /// format.
        /// </summary>
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.Integer, new InclusiveRange("0", "2"));

        /// <summary>
        /// Marked XmlIgnore and private, so it is read only through RecordType.
        /// </summary>
        [XmlIgnore]private uint RecType { set; get; }
    }
}
