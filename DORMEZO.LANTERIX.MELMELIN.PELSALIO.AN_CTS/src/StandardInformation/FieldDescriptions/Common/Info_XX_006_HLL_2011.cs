/*
 * Describes mandatory field 6, mnemonic HLL, as an integer from 10 to 99999 written in two to five
 * digits. The record type is set by the constructor and reported back through RecordType.
 * Info_XX_006_HLL_2011_Binary derives from this class for the binary form.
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
    public class Info_XX_006_HLL_2011 : ValueDescriptions
    {
        /// <summary>
        /// Leaves RecType at 0, so RecordType reports 0.
        /// </summary>
        public Info_XX_006_HLL_2011() { }

        public Info_XX_006_HLL_2011(uint recordType)
        {
            RecType = recordType;
        }

        /// <summary>
        /// The length bounds match the range below, since 10 is the smallest two-digit value and
        /// 99999 the largest five-digit one.
        /// </summary>
        public override CharacterConstraints CharFormat => new CharacterConstraints(2, 5, new Numeric());

        public override eCondition CondCode => eCondition.Mandatory;

        public override string ContentDescription => "Horizontal Line Length";

        public override uint FieldNumber => 6;

        public override string Mnemonic => "HLL";

        public override uint RecordType => RecType;

        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.Integer, new InclusiveRange("10", "99999"));

        /// <summary>
        /// Set only by the one-argument constructor.
        /// </summary>
        [XmlIgnore]private uint RecType { set; get; }
    }
}
