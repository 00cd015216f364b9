/*
 * Supplies the rules for the screenshot entry of field 19 in record type 18 as overrides of
 * ValueDescriptions. CharFormat gives a Base64 character rule, ValueConstraints a String type with
 * an Opaque test, and the informational members give the condition, the description and the
 * numbers that place the entry. Each getter returns a constant or a newly built object, so the
 * class keeps no state and its members may be read in any order.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
    /// <summary>
    /// Same character and value rules as ELPD. The differences are the mnemonic, the description
    /// and the Optional condition.
    /// </summary>
    public class Info_18_019_EPS_2011 : ValueDescriptions
    {
        #region Inherited Members

        /// <summary>
        /// Null is passed as the second argument, where the Unicode text entries such as EST give
        /// an upper bound.
        /// </summary>
        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints
                                CharFormat
        {
            get
            {
                // Base64 only, using the single-count form of the constructor as in ELPD.
                return new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(
                                2, null,
                                new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Base64());
            }
        }

        /// <summary>
        /// Built anew on each read, so a caller that alters the returned object does not change
        /// what the next caller gets.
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
        /// Keep this mnemonic unique among the field 19 classes, since FieldNumber and RecordType
        /// are the same for all five.
        /// </summary>
        public override string Mnemonic
        {
            get { return "EPS"; }
        }

        #endregion Inherited Members

        #region Informational Members

        public override Library_AN.Enumerations.eCondition
                                CondCode
        {
            // The only Optional entry among the five field 19 classes.
            get { return Library_AN.Enumerations.eCondition.Optional; }
        }

        public override string
                                ContentDescription
        {
            get { return "Electropherogram Screenshot"; }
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
