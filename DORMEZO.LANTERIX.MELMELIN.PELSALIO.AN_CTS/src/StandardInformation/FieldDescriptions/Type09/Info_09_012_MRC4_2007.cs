/*
 * Fixes the rules for the minutia type part of field 9.012 in record type 9: one letter, a
 * dependent condition, and a table lookup for the value. The static using brings the table listing
 * into scope so that AnsiPelsalioTables2007 can be named without its full path in
 * ValueConstraints. Every getter returns a constant or builds new objects on each read, so nothing
 * is shared between calls. A value passes only if it is alphabetic and also found in Table15, so a
 * digit fails the character format whatever the table holds.
 */
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    /// <summary>
    /// Describes the fourth subfield of 9.012, the minutia type designation. It is a single letter
    /// drawn from a table.
    /// </summary>
    public class Info_09_012_MRC4_2007 : ValueDescriptions
    {
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get {
                // Exactly one alphabetic character.
                return new CharacterConstraints(1, 1, new Alphabetic());
            }
        }

        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eCondition CondCode
        {
            get {
                // Dependent, like the quality measure, while the first two subfields of 9.012 are
                // Mandatory.
                return eCondition.Dependent;
            }
        }

        public override string ContentDescription
        {
            get {
                return "\"minutia type designation\"";
            }
        }

        public override uint FieldNumber
        {
            get {
                return 12;
            }
        }

        public override string Mnemonic
        {
            get {
                // The quotes are part of the string, as in the other 9.012 subfields.
                return "\"MRC4\"";
            }
        }

        public override uint RecordType
        {
            get {
                return 9;
            }
        }



        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
        {
            get {
                // The letter must be a key in Table15 of the 2007 tables. The two true flags are
                // passed to MemberOfTable unchanged.
                return new ValueConstraints(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2007.Table15, true, true));
            }
        }

    }
}
