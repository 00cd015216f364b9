namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{
    using Enumerations;
    using Exceptions;
    using Interfaces;
    using StandardInformation.ValueDescriptions.CharacterConstraints;
    using StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
    using StandardInformation.ValueDescriptions.ValueConstraints;
    using StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
    using Version;
    using System;
    using System.Xml.Serialization;
    using TextOutput.Attributes;

    /// <summary>
    /// [AN-2011] (), Type-XX [AN-2011], field 16 SHPS: Scanned Horizontal Pixel Scale
    /// </summary> 
    public class Info_XX_016_SHPS_2011 : ValueDescriptions
    {
        #region Attributes

        /// <summary>
        /// Holds the recordType of this field
        /// </summary>
        private uint _recType;

        /// <summary>
        /// Parameterless constructor for serialization
        /// </summary>
        public Info_XX_016_SHPS_2011()
        {
        }

        #region Constructors

        /// <summary>
        /// Constructor for recordtype specific fields
        /// </summary>
        /// <param name="recordType">The record type of this field</param>
        public Info_XX_016_SHPS_2011(uint recordType)
        {
            // This description is shared across record types, so the caller supplies the record
            // type here and RecordType reports it back.
            RecType = recordType;
        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets the RecordType of this field
        /// </summary>
        [XmlIgnore]
        private uint RecType
        {
            // With the parameterless constructor, which serialization uses, this stays at 0. In
            // that case RecordType returns 0, not a real record type.
            get { return _recType; }
            set { _recType = value; }
        }
        #endregion
        #region ValueDescriptions overrides

        /// <summary>
        /// Gets the Character Format
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // Up to 5 digits matches the range maximum of 99999. "0" passes this character check
            // but falls below the range minimum of 1.
            get { return new CharacterConstraints(1, 5, new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes.Numeric()); }
        }

        /// <summary>
        /// Gets the Value Constraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Both ends are written as strings, and the value type is positive integer.
                return new ValueConstraints(eValueType.PositiveInteger,
                    new InclusiveRange("1", "99999", false, false)); // See 3.2.23.6
            }
        }

        /// <summary>
        /// Gets the Mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "SHPS";
            }
        }

        /// <summary>
        /// Gets or Sets the CondCode field
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Unlike the mandatory Type-10 fields shown, this scale is optional.
                return eCondition.Optional;
            }
        }

        /// <summary>
        /// Gets ContentDescription
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "Scanned Horizontal Pixel Scale";
            }
        }

        /// <summary>
        /// Gets or sets the Field Number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                return 16;
            }
        }

        /// <summary>
        /// Gets the Record Type
        /// </summary>
        public override uint RecordType
        {
            get
            {
                // The value depends on which constructor ran; see RecType.
                return RecType;
            }
        }

        #endregion
        #endregion
    }
}
