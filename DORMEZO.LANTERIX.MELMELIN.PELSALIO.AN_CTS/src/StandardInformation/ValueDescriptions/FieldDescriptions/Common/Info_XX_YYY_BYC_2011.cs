/*
 * Describes the mandatory BYC field: one alphabetic character whose value must appear in the
 * boundary-code table. Unlike the fixed-number descriptions beside it, this class takes both the
 * record type and the field number from its constructor. That lets one class describe the field
 * wherever it appears. The parameterless constructor leaves both values at 0.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{
    /// <summary>
    ///   BYC – Boundary Code
    /// </summary>
    public class Info_XX_YYY_BYC_2011 : ValueDescriptions
    {
        [XmlIgnore]
        private uint RecType
        {
            get; set;
        } = 0;

        /// <summary>
        /// FieldNumber reads only this value. A result of 0 therefore means the two-argument
        /// constructor was not used.
        /// </summary>
        [XmlIgnore]
        private uint FieldNum
        {
            get; set;
        } = 0;

        public Info_XX_YYY_BYC_2011()
        {
        }

        public Info_XX_YYY_BYC_2011( uint recordType, uint fieldNum )
        {
            RecType = recordType;
            // Both values are assigned together, and nothing else changes them afterwards.
            FieldNum = fieldNum;
        }

        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints( 1, 1, new Alphabetic( ) );
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value is compared as a string against TableBoundaryDefinitionCodes, which is
                // read again each time this property is read.
                return new ValueConstraints( eValueType.String, new MemberOfTable<string>( AnsiPelsalioTables2011.TableBoundaryDefinitionCodes, true, true ) );
            }
        }

        public override string Mnemonic
        {
            get { return "BYC"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Boundary Code"; }
        }

        public override uint FieldNumber
        {
            get { return FieldNum; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }
    }
}
