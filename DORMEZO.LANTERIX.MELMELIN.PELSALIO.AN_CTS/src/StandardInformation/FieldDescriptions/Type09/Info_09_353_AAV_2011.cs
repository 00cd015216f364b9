/*
 * Describes optional field 353, mnemonic AAV, of record type 9 as a value of 5 to 8 alphabetic
 * characters that must also be a member of the 2011 value-assessment code table. The same string
 * is held to both rules, so a code has to satisfy the length range, the character type and table
 * membership together.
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
    public class Info_09_353_AAV_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Counts 5 and 8 with the Alphabetic type. If the table is extended, its new entries
            // need to fit these counts and this character type as well.
            get { return new CharacterConstraints(5, 8, new Alphabetic()); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Value Assessment Code"; }
        }

        public override uint FieldNumber
        {
            get { return 353; }
        }

        public override string Mnemonic
        {
            get { return "AAV"; }
        }

        public override uint RecordType
        {
            get { return 9; }
        }

        public override ValueConstraints ValueConstraints
        {
            // Membership test against the 2011 table only; unlike LPM, this field has no 2013
            // variant here.
            get { return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2011.TableEfsCodesForValueAssessments, true, true)); }
        }
    }
}
