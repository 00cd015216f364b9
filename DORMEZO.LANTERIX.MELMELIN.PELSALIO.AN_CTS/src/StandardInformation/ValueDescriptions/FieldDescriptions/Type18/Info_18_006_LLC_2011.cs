/*
 * Describes field 6 of record type 18 as the optional "LLC" item, a sample collection location
 * description. It allows 1 to 4000 Unicode characters. Its value test is Opaque, so no list or
 * range is given. The getters return a new constraint object on each read, along with fixed labels
 * and numbers.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18
{
    /// <summary>
    /// LLC - Sample Collection Location Description
    /// </summary>
    public class Info_18_006_LLC_2011
        : ValueDescriptions
    {
        #region Character Format

        /// <summary>
        /// Defines attributes for the Character Format as appropriate.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // Each read constructs a new CharacterConstraints instance.
            get
            {
                // The upper bound of 4000 is the largest length in this set of classes. For
                // example, a value of 4001 characters exceeds maxLength, and a zero-length value
                // is below the minimum of 1.
                return new CharacterConstraints(
                    minLength: 1,
                    maxLength: 4000,
                    charType: new Unicode());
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
                // The value type is String and the value test is Opaque, so the only rules this
                // class states are length and character type.
                return new ValueConstraints(
                                valueType: eValueType.String,
                                valueTest: new Opaque());   // No list provided.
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
                return ("LLC");
            }
        }

        /// <summary>
        /// Condition Code
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Optional, the same code EGP, GID and SDS return for their field 6 items.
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
                return ("Sample Collection Location Description");
            }
        }

        /// <summary>
        /// Field Number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                // Field 6 is also returned by several other record type 18 classes. The mnemonic
                // "LLC" is what distinguishes this one.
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
                return (18);
            }
        }

        #endregion
    }
}
