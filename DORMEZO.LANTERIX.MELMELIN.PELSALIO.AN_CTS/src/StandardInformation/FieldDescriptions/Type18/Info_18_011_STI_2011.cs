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
    /// Info_18_011_STI_2011 Class. Provides value description information for the Sample Typing Information (STI), Type-18, Field-11 field.
    /// </summary>
    public class Info_18_011_STI_2011 : ValueDescriptions
    {
        /// <summary>
        /// CharFormat
        /// </summary>
        /// <returns>Returns the character format for this field.</returns>
        public override CharacterConstraints CharFormat
        {
            // A single digit is required, so the value cannot exceed 9 before the range test runs.
            get { return new CharacterConstraints(1, 1, new Numeric()); }
        }

        /// <summary>
        /// CondCode
        /// </summary>
        public override eCondition CondCode
        {
            // The typing information must always be given.
            get { return eCondition.Mandatory; }
        }

        /// <summary>
        /// ContentDescription
        /// </summary>
        public override string ContentDescription
        {
            get { return "Sample Typing Information"; }
        }

        /// <summary>
        /// FieldNumber
        /// </summary>
        public override uint FieldNumber
        {
            get { return 11; }
        }

        /// <summary>
        /// Mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get { return "STI"; }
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
            // The value must lie in the inclusive range 0 to 4, so 5 through 9 pass the format
            // check but fail here. The two false arguments are passed through to InclusiveRange
            // unchanged.
            get { return new ValueConstraints(eValueType.Integer, new InclusiveRange("0", "4", false, false)); }
        }
    }
}
