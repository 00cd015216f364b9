/*
 * Describes field 6 of record type 18 as the optional "GID" item, Gender ID. Its value is a single
 * letter that must be "M", "F" or "U". The constraint getters return new objects on each read, and
 * the descriptive getters return constants for the mnemonic, condition code, description and
 * numbers.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18
{
    /// <summary>
    /// GID - Gender ID
    /// </summary>
    public class Info_18_006_GID_2011
        : ValueDescriptions
    {
        #region Character Format

        /// <summary>
        /// Defines attributes for the Character Format as appropriate.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // A fresh CharacterConstraints is built each time the getter runs.
            get
            {
                // Exactly one Alphabetic character is allowed. For example, "MF" is too long and
                // "1" is not alphabetic.
                return new CharacterConstraints(
                    minLength: 1,
                    maxLength: 1,
                    charType: new Alphabetic());
            }
        }

        #endregion


        #region Value Constraints

        /// <summary>
        /// Defines attributes for the Value Constraints as appropriate.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value type is String and the allowed set is "M", "F" and "U", with
                // isCaseDependent passed as false. For example, "X" is a single letter that passes
                // the format above but is not in the list.
                return new ValueConstraints(
                                valueType: eValueType.String,
                                valueTest: new MemberOf(new List<string>()
                                                            {
                                                                "M",
                                                                "F",
                                                                "U"
                                                            },
                                                        isCaseDependent: false));
            }
        }

        #endregion


        #region Descriptive Items

        /// <summary>
        /// Mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return ("GID");
            }
        }

        /// <summary>
        /// Condition Code
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Optional, so this getter does not require the field to be present.
                return eCondition.Optional;
            }
        }

        /// <summary>
        /// Content Description
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return ("Gender ID");
            }
        }

        /// <summary>
        /// Field Number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                // Field 6 is shared with DLC, DOB, DRA, DSD, EGP, LLC and SDS in this record type.
                return (6);
            }
        }

        /// <summary>
        /// Record Type
        /// </summary>
        public override uint RecordType
        {
            get
            {
                // Together with FieldNumber 6, this gives the pair 18 and 6 that the class name
                // also carries.
                return (18);
            }
        }

        #endregion
    }
}
