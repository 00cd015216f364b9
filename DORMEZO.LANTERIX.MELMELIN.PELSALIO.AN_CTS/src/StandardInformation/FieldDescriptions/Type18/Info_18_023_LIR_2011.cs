/*
 * Supplies the rules for the ladder image reference, entry LIR of field 23 in record type 18, as
 * overrides of ValueDescriptions. CharFormat limits the text to 1 to 8 Unicode characters,
 * ValueConstraints gives a String type under an Opaque test, and the informational members give a
 * Mandatory condition and the description. Each getter builds or returns its result on every read,
 * so nothing is shared between calls.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
    /// <summary>
    /// Ladder counterpart of EIR in field 23, with the same 1-to-8 Unicode limit and Opaque String
    /// test.
    /// </summary>
    public class Info_18_023_LIR_2011 : ValueDescriptions
    {
        #region Inherited Members

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints
                                CharFormat
        {
            get
            {
                // Empty fails the minimum of 1, and nine characters fail the maximum.
                return new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(
                                1,
                                8,
                                new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Unicode());
            }
        }

        /// <summary>
        /// A new object on each read, with no range or member list, so the length rule in
        /// CharFormat is the only bound this class itself sets on the value.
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
        /// Must stay unique among LIR, LST and LDD.
        /// </summary>
        public override string Mnemonic
        {
            get { return "LIR"; }
        }

        #endregion Inherited Members

        #region Informational Members

        /// <summary>
        /// Mandatory, like EIR, which carries the same 1-to-8 rule in field 19.
        /// </summary>
        public override Library_AN.Enumerations.eCondition
                                CondCode
        {
            get { return Library_AN.Enumerations.eCondition.Mandatory; }
        }

        public override string
                                ContentDescription
        {
            get { return "Ladder Image Reference"; }
        }

        public override uint
                                FieldNumber
        {
            // Shared by LIR, LST and LDD, which are told apart by Mnemonic.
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
