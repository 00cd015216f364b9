using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Exceptions.PopulateDescriptionsExceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing.AnsiPelsalioTables2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12
{
    /// <summary>
    /// Mandatory original system name code, the only description here in field 7 of record type 12.
    /// </summary>
    public class Info_12_007_OSNC_2013 : ValueDescriptions
    {
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {                
                // Three to six letters, inclusive. A value containing digits fails the alphabetic
                // rule even if it appears in the table.
                return new CharacterConstraints.CharacterConstraints(
                    3,
                    6,
                    new Alphabetic_An2K13()
                );
            }
        }
        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints.ValueConstraints(
                    eValueType.String,
                    new MemberOf(
                        TableDentalSystemCodes.TableData,
                        false
                    )
                );
            }
        }
        public override string Mnemonic { get { return "OSNC"; } }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription { get { return "Original System Name Code"; } }
        public override uint RecordType { get { return 12; } }
        public override uint FieldNumber { get { return 7; } }
    }
}
