/*
 * Supplies fixed validation metadata for the BCY item of field 335 in record type 9: allowed
 * characters, value type and range, condition code and description. Every property is a getter
 * with no stored state, so a validator can read them in any order and always gets the same
 * answers.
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

    public class Info_09_335_BCY_2011 : ValueDescriptions {
        public override CharacterConstraints CharFormat {
            // Each read builds a new constraint object from the limits 1 and 5 and the Numeric
            // character type. Changes a caller makes to one result never reach later reads.
            get { return new CharacterConstraints(1, 5, new Numeric()); }
        }

        public override ValueConstraints ValueConstraints {
            get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99999", false, false)); }
        }

        public override string Mnemonic {
            // The MCV and MORC classes also describe field 335, so this mnemonic is what singles
            // out this item.
            get { return "BCY"; }
        }

        public override eCondition CondCode {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription {
            get { return "Y Coordinate Point B"; }
        }

        public override uint FieldNumber {
            get { return 335; }
        }

        public override uint RecordType {
            get { return 9; }
        }
    }
}
