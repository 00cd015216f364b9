/*
 * Describes mandatory field 313, FWS, of record type 9: one or two numeric characters whose value
 * must lie from 1 to 41.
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
    public class Info_09_313_FWS_2011 : ValueDescriptions
    {
        /// <summary>
        /// Shares number 313 with FDF.
        /// </summary>
        public override uint FieldNumber { get { return 313; } }
        /// <summary>
        /// SFQ returns the same content text, "Sampling Frequency", so this text does not identify
        /// the field on its own; the mnemonic FWS does.
        /// </summary>
        public override string ContentDescription { get { return "Sampling Frequency"; } }
        public override string Mnemonic { get { return "FWS"; } }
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
        /// The constraint built here matches the ones built by GSZ and SFQ: the same value type and
        /// the same string bounds, "1" and "41".
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // MUST be within range -  -  1 - 41
                return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("1", "41"));
            }
        }
    }
}
