/*
 * Defines the CLY item of field 343 in record type 9, the Y value paired with CLX. Each getter
 * returns either a constant or a newly built constraint: a numeric format from 1, 5 and Numeric, a
 * non-negative integer range, the Mandatory code and a description.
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

    public class Info_09_343_CLY_2011 : ValueDescriptions {
        public override CharacterConstraints CharFormat {
            get { return new CharacterConstraints(1, 5, new Numeric()); }
        }

        public override ValueConstraints ValueConstraints {
            // The end values "0" and "99999" are both non-negative integers with at most five
            // digits.
            get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99999", false, false)); }
        }

        public override string Mnemonic {
            // Field 343 holds CLT, CLX and CLY, so this mnemonic is what tells this item apart
            // within it.
            get { return "CLY"; }
        }

        public override eCondition CondCode {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription {
            get { return "Y Coordinate"; }
        }

        public override uint FieldNumber {
            get { return 343; }
        }

        public override uint RecordType {
            get { return 9; }
        }
    }
}
