using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
    /// <summary>
    /// Info_18_009_PID_2011 Class. Provides value description information for the Pedigree ID (PID), Type-18, Field-9 field.
    /// </summary>
    public class Info_18_009_PID_2011 : ValueDescriptions
    {
        /// <summary>
        /// CharFormat
        /// </summary>
        /// <returns>Returns the character format for this field.</returns>
        public override CharacterConstraints CharFormat
        {
            // The value must be 1 to 24 characters long, and any Unicode character is accepted.
            get { return new CharacterConstraints(1, 24, new Unicode()); }
        }

        /// <summary>
        /// CondCode
        /// </summary>
        public override eCondition CondCode
        {
            // A Type-18 record that lacks this item is reported as nonconforming.
            get { return eCondition.Mandatory; }
        }

        /// <summary>
        /// ContentDescription
        /// </summary>
        public override string ContentDescription
        {
            get { return "Pedigree ID"; }
        }

        /// <summary>
        /// FieldNumber
        /// </summary>
        public override uint FieldNumber
        {
            get { return 9; }
        }

        /// <summary>
        /// Mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get { return "PID"; }
        }

        /// <summary>
        /// RecordType
        /// </summary>
        public override uint RecordType
        {
            get { return 18; }
        }

        /// <summary>
        /// ValueConstraints
        /// </summary>
        /// <returns>Returns the value constraints for this field.</returns>
        public override ValueConstraints ValueConstraints
        {
            // Opaque means no check is made on the content beyond the length and character limits
            // above.
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
    }
}
