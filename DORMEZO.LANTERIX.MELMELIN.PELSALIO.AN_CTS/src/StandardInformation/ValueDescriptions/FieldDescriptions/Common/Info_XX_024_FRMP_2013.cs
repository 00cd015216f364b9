/*
 * Moves the field 24 description onto the 2013 finger position code table. Field number, length,
 * numeric characters, condition and the stored record type all come from Info_XX_024_FRMP_2011.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using System.Xml.Serialization;



namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{
    public class Info_XX_024_FRMP_2013 : Info_XX_024_FRMP_2011
    {
        public Info_XX_024_FRMP_2013() { }
        /// <summary>
        /// Chaining to base(recordType) is required because RecType is set only in the base.
        /// Without it, RecordType would report zero.
        /// </summary>
        public Info_XX_024_FRMP_2013(uint recordType) : base(recordType) { }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // Same value type and flags as the base; only the table year differs.
            get { return new ValueConstraints.ValueConstraints(eValueType.NonNegativeInteger, new ValueConstraints.ValueTests.MemberOfTable<uint>(AnsiPelsalioTables2013.TableFingerPositionCodes, true, true)); }
        }
    }
}
