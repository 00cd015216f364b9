/*
 * Describes field 6 of record type 18 as the optional "SDS" item, Sample Donor Status. Its value
 * is one digit, "0", "1" or "2". It repeats the character and value rules of DRA and DSD and
 * differs from them only in its condition code and labels. The getters create new constraint
 * objects on each access.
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
    /// SDS - Sample Donor Status
    /// </summary>
    public class Info_18_006_SDS_2011
         : ValueDescriptions
    {
        #region Character Format

        /// <summary>
        /// Defines attributes for the Character Format as appropriate.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // A new CharacterConstraints object is returned on each access.
            get
            {
                // One Numeric character, no more and no fewer. For example, "" is below the
                // minimum length of 1 and "20" is above the maximum length of 1.
                return new CharacterConstraints(
                    minLength: 1,
                    maxLength: 1,
                    charType: new Numeric());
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
                // The value type is NonNegativeInteger, and only "0", "1" and "2" are listed. For
                // example, "5" matches the one-digit format but is rejected by the membership
                // test. The case setting is irrelevant for digits.
                return new ValueConstraints(
                                valueType: eValueType.NonNegativeInteger,
                                valueTest: new MemberOf(new List<string>()
                                                            {
                                                                "0",
                                                                "1",
                                                                "2",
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
                return ("SDS");
            }
        }

        /// <summary>
        /// Condition Code
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Optional, compared with Dependent for DRA and Mandatory for DSD, which share
                // this value list.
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
                return ("Sample Donor Status");
            }
        }

        /// <summary>
        /// Field Number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                // Field 6 is shared within record type 18, and the mnemonic "SDS" is what
                // separates this class.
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
