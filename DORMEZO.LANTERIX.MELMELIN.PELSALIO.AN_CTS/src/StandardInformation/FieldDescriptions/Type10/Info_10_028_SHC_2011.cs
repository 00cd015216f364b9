/*
 * Describes field 28 of record type 10, a dependent three-letter code validated against the 2011
 * hair color table. Record type and field number are fixed in code. Info_10_028_SHC_2013 reuses
 * all of it except the table, so edits here reach both years.
 */
using ValueTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    public class Info_10_028_SHC_2011 : ValueDescriptions
    {
        public Info_10_028_SHC_2011() { }

        public override CharacterConstraints CharFormat
        {
            // Minimum and maximum are both 3, so the value must be exactly three letters. Two
            // letters, four letters or any digit fails the character rule.
            get { return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(3, 3, new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Alphabetic()); }
        }

        public override ValueConstraints ValueConstraints
        {
            // Membership in AnsiPelsalioTables2011.TableHairColorCodes is what limits the value to
            // real codes. Length and letters alone would admit any three-letter string.
            get { return new ValueConstraints(eValueType.String, new ValueTests.MemberOfTable<string>(AnsiPelsalioTables2011.TableHairColorCodes, true, true)); }
        }

        public override string Mnemonic
        {
            get { return "SHC"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "Subject Hair Color"; }
        }

        public override uint FieldNumber
        {
            get { return 28; }
        }

        public override uint RecordType
        {
            get { return 10; }
        }
    }
}
