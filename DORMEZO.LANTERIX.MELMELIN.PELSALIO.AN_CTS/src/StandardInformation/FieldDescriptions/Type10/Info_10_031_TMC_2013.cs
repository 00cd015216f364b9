/*
 * Moves the field 31 description onto the 2013 frontal tiered markup collection table. Length,
 * numeric characters, condition, mnemonic and numbers are all inherited from Info_10_031_TMC_2011.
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
    public class Info_10_031_TMC_2013 : Info_10_031_TMC_2011
    {
        public Info_10_031_TMC_2013() { }

        public override ValueConstraints ValueConstraints
        {
            // Keeps PositiveInteger and the uint table typing from the base, so only which year's
            // table is consulted changes.
            get { return new ValueConstraints(eValueType.PositiveInteger, new ValueTests.MemberOfTable<uint>(AnsiPelsalioTables2013.TableTieredMarkupCollectionsFrontal, true, true)); }
        }
    }
}
