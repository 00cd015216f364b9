/*
 * Describes the AQC field of record type 11, field number 8, as read-only metadata. Unlike the
 * other descriptions shown, it checks values against an external table reached through the using
 * static import of AnsiPelsalioTableListing. Each getter returns a new object on every read.
 */
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
    public class Info_11_008_AQC_2013 : ValueDescriptions
    {        
        public override CharacterConstraints CharFormat
        {
            // One or two numeric characters; a three-digit code such as 100 fails this format
            // whatever the table contains.
            get { return new CharacterConstraints(1, 2, new Numeric()); }
        }

        public override eCondition CondCode
        {
            // Mandatory, where the other field-8 descriptions are Dependent or Optional.
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Acquisition Source Code"; }
        }

        public override uint FieldNumber
        {
            get { return 8; }
        }

        public override string Mnemonic
        {
            get { return "AQC"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override ValueConstraints ValueConstraints
        {
            // The value is read as a non-negative integer and must belong to
            // AnsiPelsalioTables2013.TableAcquisitionSource, so the accepted codes are set by that
            // table rather than by this class.
            get { return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOfTable<uint>(AnsiPelsalioTables2013.TableAcquisitionSource, true, true)); }
        }
    }
}
