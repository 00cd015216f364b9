/*
 * Supplies the rules for the ladder storage type, entry LST of field 23 in record type 18, by
 * overriding ValueDescriptions. CharFormat accepts 1 to 4 Unicode characters, ValueConstraints
 * types the text as a String under an Opaque test, and the informational members give the
 * condition, the description and the numbers. Every getter returns a constant or a newly built
 * object, so the class keeps no state.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
    /// <summary>
    /// Ladder counterpart of EST, with up to 4 Unicode characters and an Opaque String test.
    /// </summary>
    public class Info_18_023_LST_2011 : ValueDescriptions
    {
        #region Inherited Members

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints
                                CharFormat
        {
            get
            {
                // Empty fails the minimum of 1, and a five-character value fails the maximum of 4.
                return new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(
                                1,
                                4,
                                new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Unicode());
            }
        }

        /// <summary>
        /// Built fresh on each read and carrying no range or member list, so this class sets no
        /// bound on a value such as "ABCD" beyond the 4-character rule above.
        /// </summary>
        public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints
                                ValueConstraints
        {
            get
            {
                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(
                                Library_AN.Values.eValueType.String,
                                new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.Opaque());
            }
        }

        /// <summary>
        /// LST is the key that tells this entry from LIR and LDD, since all three report field 23
        /// and record type 18.
        /// </summary>
        public override string Mnemonic
        {
            get { return "LST"; }
        }

        #endregion Inherited Members

        #region Informational Members

        public override Library_AN.Enumerations.eCondition
                                CondCode
        {
            // Mandatory, as are the other two field 23 entries.
            get { return Library_AN.Enumerations.eCondition.Mandatory; }
        }

        public override string
                                ContentDescription
        {
            get { return "Ladder Storage Type"; }
        }

        public override uint
                                FieldNumber
        {
            get { return 23; }
        }

        public override uint
                                RecordType
        {
            get { return 18; }
        }

        #endregion Informational Members
    }
}
