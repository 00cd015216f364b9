#region File Description
//Info_XX_998_OCV_2011.cs: Definition of the Info_XX_998_OCV_2011 class.
#endregion

#region Using Directives



using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

using System.Xml.Serialization;
#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{
    /// <summary>
    /// Describes the OCV value for another coordinate system, for any record type. Only the length
    /// and character set are checked, not the content.
    /// </summary>
    public class Info_XX_998_OCV_2011
        : ValueDescriptions
    {
        #region Attributes

        /// <summary>
        /// Stays 0 when the parameterless constructor is used, so RecordType then reports 0.
        /// </summary>
        uint p_uiRecType;
       
        #endregion Attributes

        #region Constuctors
        /// <summary>
        /// Initializes a new instance of the Info_XX_998_OCV_2011.
        /// </summary>
        public Info_XX_998_OCV_2011()
        {
        }

        public Info_XX_998_OCV_2011(uint recordType)
        {
            // RecordType returns this value unchanged; no range check is made on it here.
            RecType = recordType;
        }

        #endregion Constuctors

        #region Base Class
        #region Public Properties
        #region Overrides
        [XmlIgnore]
        private uint RecType
        {
            get { return this.p_uiRecType; }
            set { this.p_uiRecType = value; }
        }
        #endregion Overrides

        #region Implements IPelsalioValue
        /// <summary>
        /// Specifies the format of characters that make up a field.
        /// </summary>
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // From 1 to 126 Unicode characters, so an empty value fails on length.
                return new CharacterConstraints.CharacterConstraints(1, 126, new Unicode());
            }
        }

        /// <summary>
        /// Specifies the constraints the value of a field must meet.
        /// </summary>
        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // Opaque: any string that meets the character format is accepted, with no range or
                // code list applied.
                return new ValueConstraints.ValueConstraints(eValueType.String, new Opaque());
            }
        }
        #endregion Implements IPelsalioValue

        #region Implements IValueDescription
        /// <summary>
        /// Gets the descriptor mnemonic for a value description.
        /// </summary>
        public override string Mnemonic
        {
            get { return "OCV"; }
        }

        /// <summary>
        /// Gets the Option Code mandated by the standard.
        /// </summary>
        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }

        /// <summary>
        /// Gets a textual description of the content the field describes.
        /// </summary>
        public override string ContentDescription
        {
            get { return "Geographic Coordinate Other System Value"; }
        }

        public override uint FieldNumber
        {
            get { return 998; }
        }
        public override uint RecordType
        {
            get { return RecType; }
        }


        #endregion Implements IValueDescription

        #endregion Public Properties
        #endregion
    }
}
