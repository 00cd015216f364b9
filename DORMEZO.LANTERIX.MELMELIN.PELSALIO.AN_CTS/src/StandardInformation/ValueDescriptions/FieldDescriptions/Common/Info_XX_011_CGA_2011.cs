using System;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{
    /// <summary>
    ///     <para> Standard 2011.: </para> 
    ///     <para> Requirements for identifying the compression algorithm. </para>
    /// </summary>
    public class Info_XX_011_CGA_2011 : ValueDescriptions
    {
        /// <summary>
        /// Record type passed to the constructor; the field number is fixed at 11.
        /// </summary>
        private UInt32 _recordType;

        /// <summary>
        /// Leaves the record type at 0, giving the title "0.011-CGA". XmlSerializer needs a public
        /// parameterless constructor.
        /// </summary>
        public Info_XX_011_CGA_2011() { }

        public Info_XX_011_CGA_2011(UInt32 recordType)
        {
            RecType = recordType;
        } 

        [XmlIgnore]
        private UInt32 RecType
        {
            get
            {
                return _recordType;
            }
            set
            {
                _recordType = value;
            }
        }

        /// <summary>
        /// Gets the descriptions of the character strings of the field in the record, 
        /// </summary>
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // Three to five alphanumeric characters. A table code outside that length fails
                // the character rule before the table check.
                return new CharacterConstraints.CharacterConstraints(3, 5, new Alphanumeric());
            }
        }

        /// <summary>
        /// Gets the description of the value of a field in a record.
        /// Value constraints prescribe permissible values for fields.
        /// </summary>
        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // Codes are checked against the 2011 compression table, and a new constraint
                // object is built on every read.
                return new ValueConstraints.ValueConstraints(eValueType.String, new MemberOfTable<String>(AnsiPelsalioTables2011.TableCompressionCodes, true, true));
            }
        }

        /// <summary>
        /// Gets a mnemonic of the description.
        /// </summary>
        public override String Mnemonic
        {
            get
            {
                return "CGA";
            }
        }

        /// <summary>
        /// Gets the record type number of the field.
        /// </summary>
        public override UInt32 RecordType
        {
            get
            {
                return _recordType;
            }
        }

        /// <summary>
        /// Gets an Enumeration value identifying whether the Field is mandatory in the card versus when the information might possibly be Optional.
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Dependent, unlike the Mandatory IMP and FGP fields in this group.
                return eCondition.Dependent;
            }
        }

        /// <summary>
        /// Gets a string identifying the context of the contents of the field descriptor.
        /// </summary>
        public override String ContentDescription
        {
            get
            {
                return "Compression Algorithm";
            }
        }

        /// <summary>
        /// Gets the field number within the record.
        /// </summary>
        public override UInt32 FieldNumber
        { 
            get
            { 
                // Fixed field number. Record type 14 gives the title "14.011-CGA".
                return 11; 
            } 
        }
    }

}
