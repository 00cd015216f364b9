/*
 * Describes optional field 354, mnemonic FRA, of record type 9 as a three-letter code that must
 * appear in the 2011 fraud-type assessment table. The format and the table test both apply, so any
 * entry added to the table also has to be exactly three alphabetic characters to be usable here.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_354_FRA_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Counts 3 and 3 with the Alphabetic type, where LPM uses Alphanumeric for its
            // three-character code.
            get { return new CharacterConstraints(3, 3, new Alphabetic()); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Fraud Type"; }
        }

        public override uint FieldNumber
        {
            get { return 354; }
        }

        public override string Mnemonic
        {
            get { return "FRA"; }
        }

        public override uint RecordType
        {
            get { return 9; }
        }

        public override ValueConstraints ValueConstraints
        {
            // Membership in the 2011 table. The two true flags go to MemberOfTable unchanged, as
            // in the other table-checked fields of this folder.
            get { return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2011.TableEfsCodesForFraudTypeAssessments, true, true)); }
        }
    }
}
