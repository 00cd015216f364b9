/*
 * Supplies the CLX item of field 343 in record type 9, the X value that sits beside the CLT letter
 * and the CLY value. The getters return a numeric format built from 1, 5 and Numeric, a
 * non-negative integer range, the Mandatory code and a description, with no stored state.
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

    public class Info_09_343_CLX_2011 : ValueDescriptions {
        public override CharacterConstraints CharFormat {
            get { return new CharacterConstraints(1, 5, new Numeric()); }
        }

        public override ValueConstraints ValueConstraints {
            // The bounds "0" and "99999" are passed as strings. The upper bound has five digits,
            // matching the 5 given to the character format.
            get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99999", false, false)); }
        }

        public override string Mnemonic {
            get { return "CLX"; }
        }

        public override eCondition CondCode {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription {
            // Unlike the coordinate items of fields 341 and 342, this description names no point.
            get { return "X Coordinate"; }
        }

        public override uint FieldNumber {
            get { return 343; }
        }

        public override uint RecordType {
            get { return 9; }
        }
    }
}
