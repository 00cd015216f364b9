/*
 * Describes field 24, a mandatory one- or two-digit number that must appear in the 2011 finger
 * position code table, for a record type given to the constructor. The record type is the only
 * stored state. Info_XX_024_FRMP_2013 passes it up through its own constructor and changes only
 * the table.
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
    public class Info_XX_024_FRMP_2011 : ValueDescriptions
    {
        /// <summary>
        /// Protected so the 2013 subclass shares it. It is zero when the parameterless constructor
        /// is used.
        /// </summary>
        uint recType;
        [XmlIgnore()]
        protected uint RecType { get { return recType; } set { recType = value; } }

        public Info_XX_024_FRMP_2011() { }
        public Info_XX_024_FRMP_2011(uint recordType) { RecType = recordType; }

        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            // At most two digits, so any table entry above 99 could never be entered through this
            // description.
            get { return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints(1, 2, new StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes.Numeric()); }
        }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // Uses NonNegativeInteger rather than the PositiveInteger of the BPX description, and
            // types the table as uint.
            get { return new ValueConstraints.ValueConstraints(eValueType.NonNegativeInteger, new ValueConstraints.ValueTests.MemberOfTable<uint>(AnsiPelsalioTables2011.TableFingerPositionCodes, true, true)); }
        }

        public override string Mnemonic
        {
            get { return "FRMP"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Friction Ridge Metric Position"; }
        }

        public override uint FieldNumber
        {
            get { return 24; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }
    }
}
