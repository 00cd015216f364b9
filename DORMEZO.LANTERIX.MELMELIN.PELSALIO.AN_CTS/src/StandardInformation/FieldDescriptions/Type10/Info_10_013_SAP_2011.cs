/*
 * Describes field 13 of record type 10 as a dependent value of one or two digits that must also
 * appear in the 2011 subject acquisition profile table.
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
    public class Info_10_013_SAP_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 2, new Numeric()); } }
        /// <summary>
        /// MemberOfTable is typed uint to match the NonNegativeInteger value type. Because the
        /// format allows only one or two digits, only table entries from 0 to 99 can ever be
        /// written.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOfTable<uint>(AnsiPelsalioTables2011.TableSubjectAcquisitionProfile)); } }

        public override string Mnemonic { get { return "SAP"; } }
        public override eCondition CondCode { get { return eCondition.Dependent; } }
        public override string ContentDescription { get { return "Subject Acquisition Profile"; } }
        public override uint FieldNumber { get { return 13; } }
        public override uint RecordType { get { return 10; } }
    }
}
