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
    /// Same field checked against the 2013 frontal table. The digit format, condition and numbering
    /// are inherited.
    /// </summary>
    public class Info_10_031_TMC_2013 : Info_10_031_TMC_2011
    {
        public Info_10_031_TMC_2013() { }

        /// <summary>
        /// The whole constraint object is replaced here, so the positive-integer value type of the
        /// 2011 class is restated.
        /// </summary>
        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints.ValueConstraints(eValueType.PositiveInteger, new ValueConstraints.ValueTests.MemberOfTable<uint>(AnsiPelsalioTables2013.TableTieredMarkupCollectionsFrontal, true, true)); }
        }
    }
}
