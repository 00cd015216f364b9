/*
 * Defines the no-creases flag, field 348 of record type 9, by overriding each ValueDescriptions
 * member with a fixed answer. CharFormat and ValueConstraints build new objects on every call and
 * share nothing between calls or instances. The two together limit the value to one alphabetic
 * character equal to Y. The condition is Dependent, the same as the other flags for 344 and 346 to
 * 349.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;


    /// <summary>
    /// No-creases flag. It is a single letter with a Dependent condition, like the other no-feature
    /// flags in 344 to 349.
    /// </summary>
    public class Info_09_348_NCLD_2011 : ValueDescriptions
    {
        /// <summary>
        /// Length is fixed at exactly one character, and the character class is Alphabetic with no
        /// special characters added.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(1, 1, new Alphabetic()); }
        }
        public override ValueConstraints ValueConstraints
        {
            // Only "Y" passes. The one-character Alphabetic format already rejects digits and
            // longer strings.
            get { return new ValueConstraints(eValueType.String, new Equals("Y", false)); }
        }
        public override string Mnemonic
        {
            get { return "NCLD"; }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }
        /// <summary>
        /// This is descriptive text only, and no constraint in this class reads it.
        /// </summary>
        public override string ContentDescription
        {
            get { return "EFS No Creases Present"; }
        }
        public override uint FieldNumber
        {
            get { return 348; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
    }
}
