using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10
{
    /// <summary>
    /// This Dependent field's value must be a code in the 2011 subject acquisition profile table.
    /// </summary>
    public class Info_10_013_SAP_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 2, new Numeric()); } }
        /// <summary>
        /// The table is keyed by uint, so MemberOfTable is typed uint to match. With the one- or
        /// two-digit limit, a table code above 99 could never pass the character check.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOfTable<uint>(AnsiPelsalioTables2011.TableSubjectAcquisitionProfile)); } }

        public override string Mnemonic { get { return "SAP"; } }
        public override eCondition CondCode { get { return eCondition.Dependent; } }
        public override string ContentDescription { get { return "Subject Acquisition Profile"; } }
        public override uint FieldNumber { get { return 13; } }
        public override uint RecordType { get { return 10; } }
    }
}
