/*
 * Declares the mandatory Type-18 field 14 entry with mnemonic PSD, set up like SCD: leading zeros
 * allowed, a fixed 15-character NumericSpecial format, String type and a Complex value test. Each
 * property returns a constant or a freshly created constraint object, so nothing is shared between
 * reads or between the two classes.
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
    /// Info_18_014_PSD_2011 Class. Provides value description information for the Profile Storage Date (PSD), Type-18, Field-14 field.
    /// </summary>
    public class Info_18_014_PSD_2011 : ValueDescriptions
    {
        /// <summary>
        /// AllowLeadingZeros
        /// </summary>
        public override bool AllowLeadingZeros
        {
            // True, matching SCD; keep the two in step if either one changes.
            get { return true; }
        }

        /// <summary>
        /// CharFormat
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // Bounds of 15 and 15 give an exact length; the byte array passed to NumericSpecial
            // holds one value, identical to SCD's, and is rebuilt on each read.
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
            get { return "Profile Storage Date"; }
        }

        /// <summary>
        /// FieldNumber
        /// </summary>
        public override uint FieldNumber
        {
            // 14, one past SCD's 13, which is the main setting that separates the two
            // descriptions.
            get { return 14; }
        }

        /// <summary>
        /// Mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get { return "PSD"; }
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
            // Complex test with String type, identical to SCD.
            get { return new ValueConstraints(eValueType.String, new Complex()); }
        }
    }
}
