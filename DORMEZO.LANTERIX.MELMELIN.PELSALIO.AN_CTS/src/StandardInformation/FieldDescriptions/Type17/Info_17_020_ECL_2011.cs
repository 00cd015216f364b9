/*
 * Gives the rules for record type 17, field 20, mnemonic ECL: an optional three-letter alphabetic
 * code that must appear in the eye colour table. The table comes from AnsiPelsalioTables2011,
 * reached through the static import of AnsiPelsalioTableListing. So the accepted codes are held
 * outside this class and follow that table.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type17
{
    using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints;
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints;

    /// <summary>
    /// ECL - Eye Color
    /// </summary>
    public class Info_17_020_ECL_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Exactly three letters. An entry with digits, or with only two letters, fails the
            // format whatever the table contains.
            get { return new CharacterConstraints(3, 3, new Alphabetic()); }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Membership is checked against Table17EyeColorCodes, not an inline list. The two
                // true arguments go to MemberOfTable unchanged, and the EAS description passes the
                // same pair.
                return new ValueConstraints(eValueType.String,
                                            new MemberOfTable<string>(
                                                AnsiPelsalioTables2011.Table17EyeColorCodes, true, true));
            }
        }

        public override string Mnemonic
        {
            get { return "ECL"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Eye Color"; }
        }

        public override uint FieldNumber
        {
            get { return 20; }
        }

        public override uint RecordType
        {
            get { return 17; }
        }
    }
}
