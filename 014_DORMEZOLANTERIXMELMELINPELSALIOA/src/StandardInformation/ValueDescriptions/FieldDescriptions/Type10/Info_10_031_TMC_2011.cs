using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10
{
    /// <summary>
    /// Type 10 field 31, tiered markup collection, checked against the frontal table.
    /// </summary>
    public class Info_10_031_TMC_2011 : ValueDescriptions
    {
        public Info_10_031_TMC_2011() { }

        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            // One to three digits, so values up to 999 fit the format, and the table decides which
            // are accepted.
            get { return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints(1, 3, new StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes.Numeric()); }
        }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // The value type is positive integer, so "0" fits the digit format but not the value
            // type.
            get { return new ValueConstraints.ValueConstraints(eValueType.PositiveInteger, new ValueConstraints.ValueTests.MemberOfTable<uint>(AnsiPelsalioTables2011.TableTieredMarkupCollectionsFrontal, true, true)); }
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
