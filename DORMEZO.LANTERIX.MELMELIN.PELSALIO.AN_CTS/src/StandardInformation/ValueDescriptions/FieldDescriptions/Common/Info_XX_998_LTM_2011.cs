#region File Description
//Info_XX_998_LTM_2011.cs: Definition of the Info_XX_998_LTM_2011 class.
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
    /// Describes the LTM latitude-minute field for any record type. The record type comes from the
    /// constructor, and the field number is 998 unless a subclass overrides it.
    /// </summary>
    public class Info_XX_998_LTM_2011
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
        /// Initializes a new instance of the Info_XX_998_LTM_2011.
        /// </summary>
        public Info_XX_998_LTM_2011()
        {
        }

        public Info_XX_998_LTM_2011(uint recordType)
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
                // One to eight characters, made of digits plus '.'. For example, "59.99999" (8
                // characters) fits, but "59.999999" (9 characters) is too long.
                return new CharacterConstraints.CharacterConstraints(1, 8, new NumericSpecial(new byte[] { (byte)'.' }));
            }
        }

        /// <summary>
        /// Specifies the constraints the value of a field must meet.
        /// </summary>
        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // Read as a decimal between "0.0" and "60.0", so "30.5" passes and "61" fails. A
                // new constraint object is built on every read, so callers never share one.
                return new ValueConstraints.ValueConstraints(eValueType.Decimal, new InclusiveRange("0.0", "60.0", false, true));
            }
        }
        #endregion Implements IPelsalioValue

        #region Implements IValueDescription
        /// <summary>
        /// Gets the descriptor mnemonic for a value description.
        /// </summary>
        public override string Mnemonic
        {
            get { return "LTM"; }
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
            get { return "Lattitude Minute Value"; }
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
