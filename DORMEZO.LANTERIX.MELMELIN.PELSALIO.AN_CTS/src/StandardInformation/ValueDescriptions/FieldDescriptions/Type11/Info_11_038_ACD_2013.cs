/*
 * Describes the optional Audio Capture Device Code, mnemonic ACD, in record type 11 field 38. Like
 * the other table-backed codes of this record, it pairs CharacterConstraints(1, 2) over Numeric
 * characters with a MemberOfTable<uint> test. Here the test runs against
 * TableAudioCaptureDeviceTypeCodes from the 2013 tables, with both flags set to true.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Slip;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Anno;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Guidance;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests.ExtendedValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    public class Info_11_038_ACD_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat => new CharacterConstraints(1, 2, new Numeric());
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.NonNegativeInteger, new MemberOfTable<uint>(AnsiPelsalioTables2013.TableAudioCaptureDeviceTypeCodes, true, true));
        public override string Mnemonic => "ACD";
        public override eCondition CondCode => eCondition.Optional;
        public override string ContentDescription => "Audio Capture Device Code";

        /// <summary>
        /// RecordType and FieldNumber are constants here. Unlike the QAP description, this class
        /// needs no constructor arguments to place the field.
        /// </summary>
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
