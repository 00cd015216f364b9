/*
 * Describes field 9 of record type 18 as the mandatory "PMS" item, Pedigree Member Status. Its
 * value is one letter, either "K" or "U". It is the only field 9 class in this set with a list
 * test, while the others use Opaque. The getters return new constraint objects on each read and
 * constants for the labels and numbers.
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
    /// PMS - Pedigree Member Status
    /// </summary>
    public class Info_18_009_PMS_2011
        : ValueDescriptions
    {
        #region Character Format

        /// <summary>
        /// Defines attributes for the Character Format as appropriate.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // Each read constructs a fresh CharacterConstraints.
            get
            {
                // Exactly one Alphabetic character is allowed. For example, "KU" is too long and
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
                // The value type is String and the allowed set is "K" and "U", with
                // isCaseDependent passed as false. For example, "M" is a single letter that passes
                // the format but is not in this list, although it is allowed by GID's list.
                return new ValueConstraints(
                                valueType: eValueType.String,
                                valueTest: new MemberOf(new List<string>()
                                                            {
                                                                "K",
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
                return ("PMS");
            }
        }

        /// <summary>
        /// Condition Code
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Mandatory, like PID, PMI and SID in the same field number.
                return eCondition.Mandatory;
            }
        }

        /// <summary>
        /// Content Description
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return ("Pedigree Member Status");
            }
        }

        /// <summary>
        /// Field Number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                // Field 9 is shared with FID, MID, PID, PMI and SID in this record type.
                return (9);
            }
        }

        /// <summary>
        /// Record Type
        /// </summary>
        public override uint RecordType
        {
            get
            {
                // Combined with FieldNumber 9, this gives the pair 18 and 9 that the class name
                // also carries.
                return (18);
            }
        }

        #endregion
    }
}
