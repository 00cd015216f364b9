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
    ///     <para> Requirements for the friction ridge generalized position. </para>
    /// </summary>
    public class Info_XX_013_FGP_2011 : ValueDescriptions
    {
        /// <summary>
        /// Record type passed to the constructor; the field number is fixed at 13.
        /// </summary>
        private UInt32 _recordType;

        /// <summary>
        /// Leaves the record type at 0, giving the title "0.013-FGP". XmlSerializer needs a public
        /// parameterless constructor.
        /// </summary>
        public Info_XX_013_FGP_2011() { }

        public Info_XX_013_FGP_2011(UInt32 recordType)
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
                // One or two numeric digits, so a table code above 99 cannot pass the length rule.
                return new CharacterConstraints.CharacterConstraints(1, 2, new Numeric());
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
                // Read as PositiveInteger, whereas IMP uses NonNegativeInteger, and checked
                // against the 2011 position table.
                return new ValueConstraints.ValueConstraints(eValueType.PositiveInteger, new MemberOfTable<UInt32>(AnsiPelsalioTables2011.TableFingerPositionCodes, true, true));
            }
        }

        /// <summary>
        /// Gets a mnemonic of the description.
        /// </summary>
        public override String Mnemonic
        {
            get
            {
                return "FGP";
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
                return eCondition.Mandatory;
            }
        }

        /// <summary>
        /// Gets a string identifying the context of the contents of the field descriptor.
        /// </summary>
        public override String ContentDescription
        {
            get
            {
                return "Friction Ridge Generalized Position";
            }
        }

        /// <summary>
        /// Gets the field number within the record.
        /// </summary>
        public override UInt32 FieldNumber
        { 
            get
            { 
                // Fixed field number. Record type 14 gives the title "14.013-FGP".
                return 13; 
            } 
        }
    }
}
