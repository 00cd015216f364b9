/*
 * Defines the TPD item of field 342 in record type 9, which sits beside the coordinate items X1D,
 * X2D, Y1D and Y2D of the same field. Its value is checked against a code table, and its getters
 * keep no state.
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

    public class Info_09_342_TPD_2011 : ValueDescriptions {
        public override CharacterConstraints CharFormat {
            // Passes 2 and 5 with the Alphanumeric character type. Among these descriptions, it is
            // the only format whose first limit is 2 rather than 1.
            get { return new CharacterConstraints(2, 5, new Alphanumeric()); }
        }

        public override ValueConstraints ValueConstraints {
            // The value is typed as String and tested against the permanent flexion crease table
            // from AnsiPelsalioTables2011. MemberOfTable interprets the two true flags.
            get { return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2011.TableEfsCodesForPermanentFlexionCreases, true, true)); }
        }

        public override string Mnemonic {
            get { return "TPD"; }
        }

        public override eCondition CondCode {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription {
            // CLT in field 343 also uses the description "Type", so the text alone does not
            // identify this item.
            get { return "Type"; }
        }

        public override uint FieldNumber {
            get { return 342; }
        }

        public override uint RecordType {
            get { return 9; }
        }
    }
}
