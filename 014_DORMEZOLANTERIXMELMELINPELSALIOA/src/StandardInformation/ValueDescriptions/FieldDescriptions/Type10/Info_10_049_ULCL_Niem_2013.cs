using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10
{
    /// <summary>
    /// This form takes a single code rather than a list. It allows at most three characters,
    /// checked directly against the same table, and drops the extra character 124 that the list
    /// form accepts.
    /// </summary>
    public class Info_10_049_ULCL_Niem_2013 : Info_10_049_ULCL_2013
    {
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 3, new AlphabeticSpecial_An2K13(60, 62)); } }
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2013.TableCheiloscopicCharacterizationCodes)); } }
    }
}
