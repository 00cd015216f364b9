/*
 * Describes field 999 of record type 12, DATA, which holds dental chart content as Base64
 * characters. The value is typed as a string and tested only as Opaque, so no list, range or
 * pattern is defined for it here. As in the other standalone descriptions, each getter returns a
 * constant or builds a new constraint object on every read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12
{
    /// <summary>
    /// Information holder for ANSI/PELSALIO-MELMELIN 1-2013 - DATA
    /// </summary>
    public class Info_12_999_DATA_2013 : ValueDescriptions
    {
        /// <summary>
        /// Get the character constraints
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The second argument is null, as in COM. Base64 limits the alphabet to that
                // encoding's characters, so raw binary has to be encoded before it can meet this
                // rule.
                return new CharacterConstraints(1, null, new Base64());
            }
        }

        /// <summary>
        /// Get the value format constraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Opaque is paired with eValueType.String, and no allowed list, range or pattern
                // is supplied for the content.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        /// <summary>
        /// Get the mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "DATA";
            }
        }

        /// <summary>
        /// Get condition code
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Dependent, whereas T10C in the same record type is Optional.
                return eCondition.Dependent;
            }
        }

        /// <summary>
        /// Get the description
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "Dental Chart Data";
            }
        }

        public override uint RecordType
        {
            get { return 12; }
        }

        /// <summary>
        /// 999 paired with record type 12 locates this description. Changing either one moves the
        /// Base64 rules onto a different field.
        /// </summary>
        public override uint FieldNumber
        {
            get { return 999; }
        }
    }
}
