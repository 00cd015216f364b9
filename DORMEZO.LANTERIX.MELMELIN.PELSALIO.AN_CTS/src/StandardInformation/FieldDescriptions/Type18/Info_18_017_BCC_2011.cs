/*
 * Describes field 17 of record type 18 under the mnemonic BCC, with a numeric character format, a
 * positive-integer value rule, a mandatory condition and a description. No state is kept: every
 * override returns a value fixed in code, so the class behaves the same however often or in
 * whatever order it is read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
    /// <summary>
    /// Differs from its field-17 siblings only in Mnemonic and ContentDescription.
    /// </summary>
    public class Info_18_017_BCC_2011 : ValueDescriptions
    {
        #region Inherited Members

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints
                                CharFormat
        {
            get
            {
                // Each read constructs a fresh object, passing 1 and 2 before the Numeric
                // character type.
                return new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(
                                1,
                                2,
                                new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Numeric());
            }
        }

        public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints
                                ValueConstraints
        {
            get
            {
                // The value type is PositiveInteger, and the GreaterThan test takes its limit as
                // the text "0".
                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(
                                Library_AN.Values.eValueType.PositiveInteger,
                                new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.GreaterThan(
                                    "0"));
            }
        }

        public override string Mnemonic
        {
            // This is the only member besides the description that separates this class from BCA,
            // BCG and BCT, which share field 17 and record 18.
            get { return "BCC"; }
        }

        #endregion Inherited Members

        #region Informational Members

        public override Library_AN.Enumerations.eCondition
                                CondCode
        {
            get { return Library_AN.Enumerations.eCondition.Mandatory; }
        }

        public override string
                                ContentDescription
        {
            get { return "Base Composition C Length"; }
        }

        public override uint
                                FieldNumber
        {
            get { return 17; }
        }

        public override uint
                                RecordType
        {
            get { return 18; }
        }

        #endregion Informational Members
    }
}
