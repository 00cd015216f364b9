/*
 * Describes the optional lower lip characterization list, field 49 of record type 10, where one
 * value may hold several cheiloscopic codes.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10
{
    public class Info_10_049_LLCL_2013 : ValueDescriptions
    {
        /// <summary>
        /// Allows up to 19 characters, against 3 for a single code. Three extra byte values join
        /// the alphabetic set, one more than the single-code format allows.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 19, new AlphabeticSpecial_An2K13(60, 62, 124)); } }
        /// <summary>
        /// ListMemberOfTable takes the same 2013 cheiloscopic table as the single-code description,
        /// with '|' as its separator character and true as its flag.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new ListMemberOfTable<string>(AnsiPelsalioTables2013.TableCheiloscopicCharacterizationCodes, '|', true)); } }

        public override string Mnemonic { get { return "LLCL"; } }
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Lower Lip Characterization List"; } }
        public override uint FieldNumber { get { return 49; } }
        public override uint RecordType { get { return 10; } }
    }
}
