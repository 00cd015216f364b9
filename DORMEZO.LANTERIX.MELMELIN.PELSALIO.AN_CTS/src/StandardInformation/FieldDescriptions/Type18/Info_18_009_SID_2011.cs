/*
 * Declares the mandatory Type-18 field 9 entry with mnemonic SID through fixed property overrides
 * of ValueDescriptions. Apart from mnemonic and label, its settings match the PID description
 * exactly: Unicode text with bounds 1 and 24, String type and an Opaque test.
 */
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
    /// Info_18_009_SID_2011 Class. Provides value description information for the Sample Identifier (SID), Type-18, Field-9 field.
    /// </summary>
    public class Info_18_009_SID_2011 : ValueDescriptions
    {
        /// <summary>
        /// CharFormat
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // Same bounds and character type as PID; a new object is built on each read.
            get { return new CharacterConstraints(1, 24, new Unicode()); }
        }

        /// <summary>
        /// CondCode
        /// </summary>
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        /// <summary>
        /// ContentDescription
        /// </summary>
        public override string ContentDescription
        {
            get { return "Sample Identifier"; }
        }

        /// <summary>
        /// FieldNumber
        /// </summary>
        public override uint FieldNumber
        {
            // Field 9 is shared with PID, PMI and PMS in this record type, and only the mnemonic
            // separates them.
            get { return 9; }
        }

        /// <summary>
        /// Mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get { return "SID"; }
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
            // Opaque test paired with String type, as for the other free-text identifiers; a
            // change here affects only SID.
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
    }
}
