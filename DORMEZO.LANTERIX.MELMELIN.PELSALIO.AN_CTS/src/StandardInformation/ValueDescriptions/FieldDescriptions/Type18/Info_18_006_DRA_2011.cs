/*
 * Describes field 6 of record type 18 as the "DRA" item, Dental Records Available. Its value is
 * one digit from the set "0", "1", "2", and its condition code is Dependent. The getters return
 * new constraint objects on each read and fixed descriptive values. Together they tell the rest of
 * the program how long the value may be, which characters it may use and which values it may take.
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
    /// DRA - Dental Records Available
    /// </summary>
    public class Info_18_006_DRA_2011
         : ValueDescriptions
    {
        #region Character Format

        /// <summary>
        /// Defines attributes for the Character Format as appropriate.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // A new CharacterConstraints is built on each read, so no instance is shared between
            // calls.
            get
            {
                // Exactly one Numeric character is allowed. For example, "12" exceeds the maximum
                // length of 1 and "x" is not numeric.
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
                // The value type is NonNegativeInteger, and the explicit list narrows it to "0",
                // "1" and "2". A digit such as "3" passes the one-character Numeric format but is
                // not in the list. The case flag makes no difference for digit-only entries.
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
                return ("DRA");
            }
        }

        /// <summary>
        /// Condition Code
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Dependent, unlike DSD and SDS, which use the same three-value list but return
                // Mandatory and Optional.
                return eCondition.Dependent;
            }
        }

        /// <summary>
        /// Content Description
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return ("Dental Records Available");
            }
        }

        /// <summary>
        /// Field Number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                // Field 6 is shared by several mnemonics in record type 18. Only the mnemonic
                // separates this class from the others that use this number.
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
