using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{
    /// <summary>
    ///     <para> Standard 2011: </para> 
    ///     <para> Requirements for identifying amputated or bandaged fingerprinting codes. </para>
    /// </summary>
    public class Info_XX_018_ABC_2011 : ValueDescriptions
    {
        /// <summary>
        /// Holds the record type passed to the constructor, because this field description is
        /// reused across record types. It is returned by RecordType.
        /// </summary>
        private UInt32 _recordType;

        /// <summary>
        /// Leaves the record type at 0, so TestTitle would give "0.018-ABC". XmlSerializer needs a
        /// public parameterless constructor.
        /// </summary>
        public Info_XX_018_ABC_2011() { }

        public Info_XX_018_ABC_2011(UInt32 recordType)
        {
            // Stored through the protected property, so subclasses share the same backing field.
            RecType = recordType;
        } 

        /// <summary>
        /// RecordType has no setter; this protected property is the only way subclasses can write
        /// the record type.
        /// </summary>
        [XmlIgnore]
        protected UInt32 RecType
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
                // Exactly two alphabetic characters; the minimum and maximum length are equal.
                return new CharacterConstraints.CharacterConstraints(2, 2, new Alphabetic());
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
                // Permitted codes come from the 2011 table. A new constraint object is built on
                // every read.
                return new ValueConstraints.ValueConstraints(eValueType.String, new MemberOfTable<String>(AnsiPelsalioTables2011.TableAmputationBandagedFingerprintingCodes, true, true));
            }
        }

        /// <summary>
        /// Gets a mnemonic of the description.
        /// </summary>
        public override String Mnemonic
        {
            get
            {
                return "ABC";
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
                // Mandatory for every record type this description is created with.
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
                return "Amputated or Bandaged Code";
            }
        }

        /// <summary>
        /// Gets the field number within the record.
        /// </summary>
        public override UInt32 FieldNumber
        { 
            get
            { 
                // The field number is fixed at 18. Only the record type varies between instances.
                return 18; 
            } 
        }
    }
    /// <summary>
    ///     <para> ANSI/PELSALIO-MELMELIN 1-2013   </para> 
    ///     <para> Requirements for identifying amputated or bandaged fingerprinting codes. </para>
    /// </summary>
    public class Info_XX_018_ABC_2013 : Info_XX_018_ABC_2011
    {
        /// <summary>
        /// The 2013 variant keeps the length, character type, mnemonic, condition and field number
        /// of the 2011 class. Only the code table behind ValueConstraints changes.
        /// </summary>
        public Info_XX_018_ABC_2013() { }

        public Info_XX_018_ABC_2013(UInt32 recordType)
            : base(recordType)
        {
        } 
        
        /// <summary>
        /// Gets the description of the value of a field in a record.
        /// Value constraints prescribe permissible values for fields.
        /// </summary>
        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // Same constraint shape as the 2011 class, but checked against the 2013 code
                // table.
                return new ValueConstraints.ValueConstraints(eValueType.String, new MemberOfTable<String>(AnsiPelsalioTables2013.TableAmputationBandagedFingerprintingCodes, true, true));
            }
        }
    }

}
