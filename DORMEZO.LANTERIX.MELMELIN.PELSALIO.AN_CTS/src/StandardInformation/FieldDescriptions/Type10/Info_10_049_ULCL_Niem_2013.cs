/*
 * Narrows the inherited ULCL description by replacing only the character format and the value
 * test. The mnemonic, condition, field number and record number all come from the base class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    public class Info_10_049_ULCL_Niem_2013 : Info_10_049_ULCL_2013
    {
        /// <summary>
        /// Allows 1 to 3 characters from the alphabetic set plus the two listed byte values. The
        /// value must be a single code from the cheiloscopic table, not a list.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 3, new AlphabeticSpecial_An2K13(new byte[] { 60, 62 })); } }
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2013.TableCheiloscopicCharacterizationCodes)); } }
    }
}
