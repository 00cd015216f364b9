/*
 * Describes mandatory field 311, SFQ, of record type 9: a numeric value of one or two characters
 * that must lie from 1 to 41, the same rule that GSZ and FWS apply.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_311_SFQ_2011 : ValueDescriptions
    {
        /// <summary>
        /// Shares number 311 with the RDF ridge flow format description; only the mnemonic differs.
        /// </summary>
        public override uint FieldNumber { get { return 311; } }
        public override string ContentDescription { get { return "Sampling Frequency"; } }
        public override string Mnemonic { get { return "SFQ"; } }
        public override uint RecordType { get { return 9; } }
        public override eCondition CondCode {get { return eCondition.Mandatory; } }
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 2, new Numeric());
            }
        }
        /// <summary>
        /// For example, "7" and "41" pass. "0" meets the character rule but is below the lower
        /// bound, and "99" fits in two digits but exceeds 41.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // MUST be within the range -  -  1 - 41
                return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("1", "41"));
            }
        }
    }
}
