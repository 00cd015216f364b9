/*
 * Declares the mandatory Type-18 field 9 entry with mnemonic PMI for the ValueDescriptions
 * framework by overriding its properties with fixed answers. Field 9 of record type 18 is also
 * claimed by the PID, PMS and SID descriptions, so the mnemonic is what tells these four apart.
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
    /// Info_18_009_PMI_2011 Class. Provides value description information for the Pedigree Member ID (PMI), Type-18, Field-9 field.
    /// </summary>
    public class Info_18_009_PMI_2011 : ValueDescriptions
    {
        /// <summary>
        /// CharFormat
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // A new CharacterConstraints is built on each read with bounds 1 and 6 and a Unicode
            // character type, so a caller that alters the returned object does not change later
            // reads.
            get { return new CharacterConstraints(1, 6, new Unicode()); }
        }

        /// <summary>
        /// CondCode
        /// </summary>
        public override eCondition CondCode
        {
            // Mandatory, unlike entries such as SMO and SCM that return Optional.
            get { return eCondition.Mandatory; }
        }

        /// <summary>
        /// ContentDescription
        /// </summary>
        public override string ContentDescription
        {
            get { return "Pedigree Member ID"; }
        }

        /// <summary>
        /// FieldNumber
        /// </summary>
        public override uint FieldNumber
        {
            // Shares 9 with PID, PMS and SID; changing it moves only this entry.
            get { return 9; }
        }

        /// <summary>
        /// Mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get { return "PMI"; }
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
            // String type with an Opaque test, the same pairing PID and SID use; a fresh object is
            // returned on every read.
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
    }
}
