/*
 * Describes the MORC item of field 335 in record type 9. Unlike the numeric items of that field,
 * its value is checked against a code table rather than a range. The getters hold no state and
 * build new constraint objects on every read, so callers never share an instance.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09 {
    using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints;
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints;

    public class Info_09_335_MORC_2011 : ValueDescriptions {
        public override CharacterConstraints CharFormat {
            // Passes 1 and 1 with the Alphabetic character type, which describes the value as a
            // single letter.
            get { return new CharacterConstraints(1, 1, new Alphabetic()); }
        }

        public override ValueConstraints ValueConstraints {
            // The value is typed as String and tested for membership in the ridge-counting table
            // from AnsiPelsalioTables2011. MemberOfTable decides what the two true flags mean.
            get { return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2011.TableEfsCodesForMethodsOfRidgeCounting, true, true)); }
        }

        public override string Mnemonic {
            get { return "MORC"; }
        }

        public override eCondition CondCode {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription {
            get { return "Method of Ridge Counting"; }
        }

        public override uint FieldNumber {
            get { return 335; }
        }

        public override uint RecordType {
            get { return 9; }
        }
    }
}
