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
    /// [AN-2011] (5.3.5) Type-10 [AN-2011] Field 19 LAF: Lighting Artifact
    /// </summary>
    public class Info_10_019_LAF_2011 : ValueDescriptions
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
                // Exactly one letter, matching the single-letter codes F, H and R below.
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
                // A letter outside this list passes the one-letter character check but fails
                // membership.
                return new ValueConstraints(eValueType.String,
                    new MemberOf(new List<string>() { "F", "H", "R" }, false));
            }
        }

        /// <summary>
        /// Gets the Mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "LAF";
            }
        }

        /// <summary>
        /// Gets or Sets the CondCode field
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // This condition is dependent, whereas the YAW and PIT angles in field 25 are
                // mandatory.
                return eCondition.Dependent;
            }
        }

        /// <summary>
        /// Gets ContentDescription
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "Lighting Artifacts";
            }
        }

        /// <summary>
        /// Gets or sets the Field Number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                // Field 19 of record type 10; no other description shown uses this pair.
                return 19;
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
