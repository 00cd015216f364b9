using System.Collections.Generic;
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
    /// Info_18_010_SMO_2011 Class. Provides value description information for the Sample Origin (SMO), Type-18, Field-10 field.
    /// </summary>
    public class Info_18_010_SMO_2011 : ValueDescriptions
    {
        /// <summary>
        /// CharFormat
        /// </summary>
        /// <returns>Returns the character format for this field.</returns>
        public override CharacterConstraints CharFormat
        {
            // The value must be exactly two alphabetic characters; a single letter fails.
            get { return new CharacterConstraints(2, 2, new Alphabetic()); }
        }

        /// <summary>
        /// CondCode
        /// </summary>
        public override eCondition CondCode
        {
            // The sample origin may be left out; when it is present, the format and value rules
            // still apply.
            get { return eCondition.Optional; }
        }

        /// <summary>
        /// ContentDescription
        /// </summary>
        public override string ContentDescription
        {
            get { return "Sample Origin"; }
        }

        /// <summary>
        /// FieldNumber
        /// </summary>
        public override uint FieldNumber
        {
            get { return 10; }
        }

        /// <summary>
        /// Mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get { return "SMO"; }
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
        public override ValueConstraints ValueConstraints
        {
            // Only "NS", "WB" or "BP" is accepted. Any new origin code must be two letters long,
            // or it will fail the length check above.
            get { return new ValueConstraints(eValueType.String, new MemberOf(new List<string> { "NS", "WB", "BP" }, false)); }
        }
    }
}
