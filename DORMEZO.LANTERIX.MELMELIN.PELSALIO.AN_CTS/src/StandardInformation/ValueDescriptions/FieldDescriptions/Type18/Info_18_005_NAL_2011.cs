/*
 * Describes field 5 of record type 18, the mandatory "NAL" flag, as a single digit that must be
 * "0" or "1". The class holds no state and only answers getters. CharFormat gives the length and
 * character class, ValueConstraints gives the value type and the allowed set, and the descriptive
 * getters return fixed labels and the record and field numbers.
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
    /// NAL - Number of Analyses Flag
    /// </summary>
    public class Info_18_005_NAL_2011
        : ValueDescriptions
    {
        #region Character Format

        /// <summary>
        /// Defines attributes for the Character Format as appropriate.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // Each read builds a new CharacterConstraints, so a caller that changes the returned
            // object does not affect later reads.
            get
            {
                // Minimum and maximum length are both 1 and the character type is Numeric. For
                // example, "10" is one character too long and "a" is not a digit.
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
                // The list holds only "0" and "1", so "2" fits the one-digit format above yet is
                // not a member. The case flag changes nothing for these entries, since digits have
                // no upper or lower case.
                return new ValueConstraints(
                                valueType: eValueType.NonNegativeInteger,
                                valueTest: new MemberOf(new List<string>()
                                                            {
                                                                "0",
                                                                "1",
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
                return ("NAL");
            }
        }

        /// <summary>
        /// Condition Code
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Mandatory here, while most of the other record type 18 classes in this set
                // return Optional or Dependent.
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
                return ("Number of Analyses Flag");
            }
        }

        /// <summary>
        /// Field Number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                // Together with RecordType 18 below, this gives the pair 18 and 5 that the class
                // name also carries.
                return (5);
            }
        }

        /// <summary>
        /// Record Type
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return (18);
            }
        }

        #endregion
    }
}
