/*
 * Describes the Y1C item of field 341 in record type 9, the Y value paired with X1C for point 1.
 * Its getters return a numeric character format, a non-negative integer range, the Mandatory
 * condition code and a description, and keep no state between calls.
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

    public class Info_09_341_Y1C_2011 : ValueDescriptions {
        public override CharacterConstraints CharFormat {
            get { return new CharacterConstraints(1, 5, new Numeric()); }
        }

        public override ValueConstraints ValueConstraints {
            // The bounds "0" and "99999" are passed as strings. The upper bound has five digits,
            // the same as the 5 given to the character format.
            get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99999", false, false)); }
        }

        public override string Mnemonic {
            get { return "Y1C"; }
        }

        public override eCondition CondCode {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription {
            // Follows the same pattern as the X1C description for point 1 and differs only in the
            // axis letter.
            get { return "Y Coordinate Point 1"; }
        }

        public override uint FieldNumber {
            get { return 341; }
        }

        public override uint RecordType {
            get { return 9; }
        }
    }
}
