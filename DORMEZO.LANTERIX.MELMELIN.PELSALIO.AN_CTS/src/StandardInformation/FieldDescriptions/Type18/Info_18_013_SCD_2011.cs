/*
 * Declares the mandatory Type-18 field 13 entry with mnemonic SCD, a fixed-length value that,
 * unlike most entries here, also overrides AllowLeadingZeros. Its setup matches the PSD
 * description line for line except for field number, label and mnemonic, so a change to the shared
 * format usually belongs in both.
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
    /// Info_18_013_SCD_2011 Class. Provides value description information for the Sample Collection Date (SCD), Type-18, Field-13 field.
    /// </summary>
    public class Info_18_013_SCD_2011 : ValueDescriptions
    {
        /// <summary>
        /// AllowLeadingZeros
        /// </summary>
        public override bool AllowLeadingZeros
        {
            // Overridden to true; among these Type-18 descriptions only SCD and PSD set it, both
            // paired with a fixed 15-character width.
            get { return true; }
        }

        /// <summary>
        /// CharFormat
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // Equal bounds of 15 fix the length; NumericSpecial gets a one-element byte array, the
            // same one PSD passes, and a new array and constraint are built on every read.
            get { return new CharacterConstraints(15, 15, new NumericSpecial(new byte[] { 90 })); }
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
            get { return "Sample Collection Date"; }
        }

        /// <summary>
        /// FieldNumber
        /// </summary>
        public override uint FieldNumber
        {
            get { return 13; }
        }

        /// <summary>
        /// Mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get { return "SCD"; }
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
            // String type with a Complex test instead of Opaque or a member list; PSD uses the
            // same pairing.
            get { return new ValueConstraints(eValueType.String, new Complex()); }
        }
    }
}
