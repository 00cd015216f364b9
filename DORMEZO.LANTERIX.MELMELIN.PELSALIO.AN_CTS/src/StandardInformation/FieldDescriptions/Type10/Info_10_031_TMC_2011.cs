/*
 * Describes field 31 of record type 10, a dependent positive integer of one to three digits that
 * must appear in the 2011 frontal tiered markup collection table. Unlike the string-coded fields
 * beside it, the table test is typed MemberOfTable<uint>. Info_10_031_TMC_2013 inherits all of
 * this except the table.
 */
using ValueTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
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
    public class Info_10_031_TMC_2011 : ValueDescriptions
    {
        public Info_10_031_TMC_2011() { }

        public override CharacterConstraints CharFormat
        {
            // One to three digits caps the text at 999. A four-digit value such as 1000 fails
            // here, whatever the table holds.
            get { return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(1, 3, new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Numeric()); }
        }

        public override ValueConstraints ValueConstraints
        {
            // The generic argument uint must match the element type of the table passed in. The
            // value type is PositiveInteger, not String.
            get { return new ValueConstraints(eValueType.PositiveInteger, new ValueTests.MemberOfTable<uint>(AnsiPelsalioTables2011.TableTieredMarkupCollectionsFrontal, true, true)); }
        }

        public override string Mnemonic
        {
            get { return "TMC"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "Tiered Markup Collection"; }
        }

        public override uint FieldNumber
        {
            get { return 31; }
        }

        public override uint RecordType
        {
            get { return 10; }
        }
    }
}
