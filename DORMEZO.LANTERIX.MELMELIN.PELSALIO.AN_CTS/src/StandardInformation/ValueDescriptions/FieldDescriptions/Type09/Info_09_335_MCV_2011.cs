/*
 * Supplies fixed validation metadata for the MCV item of field 335 in record type 9, alongside the
 * BCY and MORC items of the same field. Its getters return a numeric character format, a
 * non-negative integer range, the Mandatory condition code and a description, and the class keeps
 * no state.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09 {
    using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints;
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints;

    public class Info_09_335_MCV_2011 : ValueDescriptions {
        public override CharacterConstraints CharFormat {
            // Passes 1 and 2 with the Numeric character type, where the coordinate items of the
            // same field pass 1 and 5.
            get { return new CharacterConstraints(1, 2, new Numeric()); }
        }

        public override ValueConstraints ValueConstraints {
            // The bounds are "0" and "99". The upper bound has two digits, the same as the 2 given
            // to the character format, so the range and the format agree on a top value of 99.
            get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99", false, false)); }
        }

        public override string Mnemonic {
            get { return "MCV"; }
        }

        public override eCondition CondCode {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription {
            get { return "Confidence Value"; }
        }

        public override uint FieldNumber {
            get { return 335; }
        }

        public override uint RecordType {
            get { return 9; }
        }
    }
}
