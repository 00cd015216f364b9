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
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// [AN-2011] (5.2.2.3.1, 5.2.2.3.2) Type-10 [AN-2011] Field 18 IDM: Distortion Measurement Method
    /// </summary>
    public class Info_10_018_IDM_2011 : ValueDescriptions
    {
        #region Attributes
        #region ValueDescriptions overrides

        /// <summary>
        /// Gets the Character Format
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Exactly one letter, matching the two single-letter codes below.
                return new CharacterConstraints(1, 1, new Alphabetic());
            }
        }


        /// <summary>
        /// Gets the Value Constraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Only "E" and "C" are listed. Any other single letter passes the character check
                // but fails membership.
                return new ValueConstraints(eValueType.String,
                    new MemberOf(new List<string>() { "E", "C" }, false));
            }
        }

        /// <summary>
        /// Gets the Mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "IDM";
            }
        }

        /// <summary>
        /// Gets or Sets the CondCode field
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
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
                return "Distortion Measurement Code";
            }
        }

        /// <summary>
        /// Gets or sets the Field Number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                // IDM shares field 18 of record type 10 with IDK and DSC; only the mnemonic tells
                // them apart.
                return 18;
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
