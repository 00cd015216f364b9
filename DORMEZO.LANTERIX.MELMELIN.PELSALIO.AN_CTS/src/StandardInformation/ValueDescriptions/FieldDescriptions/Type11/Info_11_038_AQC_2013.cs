/*
 * Describes the optional Acquisition Source Code, mnemonic AQC, in record type 11 field 38. A
 * Numeric value under CharacterConstraints(1, 2) must be a member of a 2013 table. Of the table
 * listing namespaces, this file imports only the one that supplies AnsiPelsalioTables2013.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    public class Info_11_038_AQC_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat => new CharacterConstraints(1, 2, new Numeric());
        /// <summary>
        /// Unlike the other tables used in this record, TableAcquisitionSource has no Codes suffix.
        /// The value, read as a non-negative integer, must be found in it.
        /// </summary>
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.NonNegativeInteger, new MemberOfTable<uint>(AnsiPelsalioTables2013.TableAcquisitionSource, true, true));
        public override string Mnemonic => "AQC";
        public override eCondition CondCode => eCondition.Optional;
        public override string ContentDescription => "Acquisition Source Code";

        public override uint RecordType
        {
            get { return 11; }
        }

        public override uint FieldNumber
        {
            get { return 38; }
        }
    }
}
