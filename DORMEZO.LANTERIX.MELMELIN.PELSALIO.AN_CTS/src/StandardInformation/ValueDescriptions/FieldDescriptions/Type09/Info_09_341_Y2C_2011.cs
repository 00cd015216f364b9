/*
 * Supplies the Y2C item of field 341 in record type 9, which completes point 2 together with X2C.
 * Its getters describe a numeric value built from 1, 5 and Numeric, a non-negative integer range
 * from "0" to "99999", the Mandatory code and a description, with no stored state.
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

    public class Info_09_341_Y2C_2011 : ValueDescriptions {
        public override CharacterConstraints CharFormat {
            // A new constraint is built on each read, so when a caller changes the returned
            // object, only that instance is affected.
            get { return new CharacterConstraints(1, 5, new Numeric()); }
        }

        public override ValueConstraints ValueConstraints {
            get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99999", false, false)); }
        }

        public override string Mnemonic {
            // Y2C is one of four mnemonics under field 341, so a lookup keyed only on field number
            // would not separate them.
            get { return "Y2C"; }
        }

        public override eCondition CondCode {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription {
            get { return "Y Coordinate Point 2"; }
        }

        public override uint FieldNumber {
            get { return 341; }
        }

        public override uint RecordType {
            get { return 9; }
        }
    }
}
