/*
 * Describes the CLT item of field 343 in record type 9. Its value is checked against a short list
 * of letters written directly into the code rather than a shared table. The getters keep no state,
 * and the list is rebuilt on every read.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09 {
    using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints;
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints;

    public class Info_09_343_CLT_2011 : ValueDescriptions {
        public override CharacterConstraints CharFormat {
            // Passes 1 and 1 with the Alphabetic character type, which is consistent with each
            // allowed value being one letter.
            get { return new CharacterConstraints(1, 1, new Alphabetic()); }
        }

        public override ValueConstraints ValueConstraints {
            // The accepted values are "P", "I" and "D", checked as a String. MemberOf sets what
            // the false flag means.
            get { return new ValueConstraints(eValueType.String, new MemberOf(new List<string> {"P", "I", "D"}, false)); }
        }

        public override string Mnemonic {
            get { return "CLT"; }
        }

        public override eCondition CondCode {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription {
            get { return "Type"; }
        }

        public override uint FieldNumber {
            get { return 343; }
        }

        public override uint RecordType {
            get { return 9; }
        }
    }
}
