/*
 * Describes the optional Transducer Distance, mnemonic DST, in record type 11 field 38. The
 * characters are Numeric with format arguments 1 and 5. The value must be a non-negative integer
 * in the InclusiveRange "0" to "99999".
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    public class Info_11_038_DST_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat => new CharacterConstraints(1, 5, new Numeric());
        /// <summary>
        /// The upper bound 99999 has five digits, in line with the 5 in CharFormat. The range also
        /// admits "0", unlike QAP, whose range starts at 1.
        /// </summary>
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99999", false, false));
        public override string Mnemonic => "DST";
        public override eCondition CondCode => eCondition.Optional;
        public override string ContentDescription => "Transducer Distance";

        public override uint RecordType
        {
            get { return 11; }
        }

        public override uint FieldNumber
        {
            get { return 38; }
        }
    }
}
