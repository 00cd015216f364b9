/*
 * Supplies the rules for the storage type entry of field 19 in record type 18 by overriding
 * ValueDescriptions. CharFormat bounds the text at 1 to 4 Unicode characters, ValueConstraints
 * types it as a String under an Opaque test, and the informational members fix the Mandatory
 * condition, the description and the field and record numbers. Each getter returns a constant or a
 * newly built object, so no state is kept between reads.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
    /// <summary>
    /// Same shape as EIR, but the limit is 4 characters instead of 8.
    /// </summary>
    public class Info_18_019_EST_2011 : ValueDescriptions
    {
        #region Inherited Members

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints
                                CharFormat
        {
            get
            {
                // A five-character storage type fails here, and at least one character is
                // required.
                return new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(
                                1,
                                4,
                                new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Unicode());
            }
        }

        /// <summary>
        /// No range or member list is given here, unlike DGD or GLR, so the 4-character limit in
        /// CharFormat is the only bound this class sets on the text.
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
        /// EST must stay distinct from EIR, IDD, ELPD and EPS, because all five report the same
        /// field and record numbers.
        /// </summary>
        public override string Mnemonic
        {
            get { return "EST"; }
        }

        #endregion Inherited Members

        #region Informational Members

        public override Library_AN.Enumerations.eCondition
                                CondCode
        {
            // Mandatory within field 19, while EPS in the same field is Optional.
            get { return Library_AN.Enumerations.eCondition.Mandatory; }
        }

        public override string
                                ContentDescription
        {
            get { return "Electropherogram Storage Type"; }
        }

        public override uint
                                FieldNumber
        {
            get { return 19; }
        }

        public override uint
                                RecordType
        {
            get { return 18; }
        }

        #endregion Informational Members
    }
}
