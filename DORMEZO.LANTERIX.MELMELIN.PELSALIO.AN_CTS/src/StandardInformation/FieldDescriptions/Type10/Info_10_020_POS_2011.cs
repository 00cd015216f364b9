/*
 * Describes field 20 of record type 10, a dependent single-letter code checked against the 2011
 * subject pose table. Record type and field number are constants, so no constructor arguments are
 * needed. Info_10_020_POS_2013 inherits everything except the value constraints, so any change
 * here to length, character type, mnemonic or condition applies to both.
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
    public class Info_10_020_POS_2011 : ValueDescriptions
    {
        public Info_10_020_POS_2011() { }

        public override CharacterConstraints CharFormat
        {
            // Minimum and maximum are both 1, so an empty value or a two-letter value fails the
            // character rule.
            get { return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(1, 1, new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Alphabetic()); }
        }

        public override ValueConstraints ValueConstraints
        {
            // Codes come from AnsiPelsalioTables2011.TableSubjectPose. The 2013 subclass swaps in
            // the 2013 table and keeps the same two flags.
            get { return new ValueConstraints(eValueType.String, new ValueTests.MemberOfTable<string>(AnsiPelsalioTables2011.TableSubjectPose, true, true)); }
        }

        public override string Mnemonic
        {
            get { return "POS"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "Subject Pose"; }
        }

        public override uint FieldNumber
        {
            get { return 20; }
        }

        public override uint RecordType
        {
            get { return 10; }
        }
    }
}
