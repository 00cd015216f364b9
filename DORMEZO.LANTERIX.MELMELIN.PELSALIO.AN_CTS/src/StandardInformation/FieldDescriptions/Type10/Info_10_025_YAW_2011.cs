using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// [AN-2011] (5.8.15) Type-10 [AN-2011] Field 25 YAW: Yaw Angle
    /// </summary>
    public class Info_10_025_YAW_2011 : ValueDescriptions
    {
        #region Attributes
        #region ValueDescriptions Overrides

        /// <summary>
        /// Gets the Character Format
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Only digits and the minus sign are allowed. "-180" at 4 characters is the
                // longest value the range needs, and "+" fails.
                return new CharacterConstraints(1, 4, new NumericSpecial(new byte[] { (byte)'-' }));
            }
        }

        /// <summary>
        /// Gets the Value Constraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value is a signed integer from -180 to 180, the same span as POA. PIT in the
                // same field is limited to -90 to 90.
                return new ValueConstraints(eValueType.Integer,
                    new InclusiveRange("-180", "180", false, false));
            }
        }

        /// <summary>
        /// Gets the Mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "YAW";
            }
        }

        /// <summary>
        /// Gets or Sets the CondCode field
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // This condition is mandatory, whereas POA with the same angle span is dependent.
                return eCondition.Mandatory;
            }
        }

        /// <summary>
        /// Gets ContentDescription
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "Yaw Angle";
            }
        }

        /// <summary>
        /// Gets or sets the Field Number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                // YAW shares field 25 of record type 10 with PIT, so only the mnemonic tells the
                // two descriptions apart.
                return 25;
            }
        }

        /// <summary>
        /// Gets the Record Type
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 10;
            }
        }
        #endregion
        #endregion
    }
}
