/*
 * Describes field 6 of record type 18 as the mandatory "DSD" item. Its value is one digit drawn
 * from "0", "1" and "2". The constraint getters build new objects on each read, and the
 * descriptive getters return constants. Its format and value rules match those of DRA and SDS, and
 * only the condition code and labels differ.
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
    /// DSD - DNA Sample Donor Type
    /// </summary>
    public class Info_18_006_DSD_2011
         : ValueDescriptions
    {
        #region Character Format

        /// <summary>
        /// Defines attributes for the Character Format as appropriate.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // Each access returns a new CharacterConstraints, so changes to the returned object
            // stay local to the caller.
            get
            {
                // The length is fixed at one character and the type is Numeric. For example, "01"
                // is too long even though both characters are digits.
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
                // Values are read as NonNegativeInteger and must be one of "0", "1" or "2". For
                // example, "7" is a single digit that matches the format but fails the membership
                // test. The case-insensitive setting has no effect on digits.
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
                return ("DSD");
            }
        }

        /// <summary>
        /// Condition Code
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Mandatory, whereas DRA is Dependent and SDS is Optional despite sharing this
                // value list.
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
                return ("DNA Sample Donor");
            }
        }

        /// <summary>
        /// Field Number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                // Field 6 is shared by several mnemonics in record type 18, so the mnemonic above
                // is what distinguishes this class.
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
                // Combined with FieldNumber 6, this gives the pair 18 and 6 that the class name
                // also carries.
                return (18);
            }
        }

        #endregion
    }
}
