/*
 * Describes the optional Microphone Type Code, mnemonic MTC, in record type 11 field 38. The value
 * uses Numeric characters under CharacterConstraints(1, 2). Read as a non-negative integer, it
 * must be in AnsiPelsalioTables2013.TableMicrophoneTypeCodes, tested by MemberOfTable<uint> with
 * both flags true. Each property read builds fresh constraint objects, so the table member is read
 * again each time.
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
    public class Info_11_038_MTC_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat => new CharacterConstraints(1, 2, new Numeric());
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.NonNegativeInteger, new MemberOfTable<uint>(AnsiPelsalioTables2013.TableMicrophoneTypeCodes, true, true));
        public override string Mnemonic => "MTC";
        public override eCondition CondCode => eCondition.Optional;
        public override string ContentDescription => "Microphone Type Code";

        public override uint RecordType
        {
            get { return 11; }
        }

        /// <summary>
        /// ACD, AQC, COM, DST, ENV, SIL and VMT also return 38 here. The Mnemonic above is what
        /// tells these field descriptions apart.
        /// </summary>
        public override uint FieldNumber
        {
            get { return 38; }
        }
    }
}
