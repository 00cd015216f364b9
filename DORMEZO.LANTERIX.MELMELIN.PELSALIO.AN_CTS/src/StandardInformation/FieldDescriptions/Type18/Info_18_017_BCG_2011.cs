/*
 * Describes field 17 of record type 18 under the mnemonic BCG. It gives the library a numeric
 * character format, a positive-integer value rule with a GreaterThan test, a mandatory condition,
 * a description and the field and record numbers. The overrides keep no state and build their
 * return values on each read, so callers need no order of calls.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
    /// <summary>
    /// Same constraints as the BCA, BCC and BCT descriptions; only the mnemonic and description
    /// text differ.
    /// </summary>
    public class Info_18_017_BCG_2011 : ValueDescriptions
    {
        #region Inherited Members

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints
                                CharFormat
        {
            get
            {
                // The arguments 1 and 2 precede the Numeric character type; the object is
                // recreated on every access.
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
                // The limit "0" is passed as a string to GreaterThan, alongside the
                // PositiveInteger value type.
                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(
                                Library_AN.Values.eValueType.PositiveInteger,
                                new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.GreaterThan(
                                    "0"));
            }
        }

        public override string Mnemonic
        {
            // Field number 17 alone does not pick out this class, since three siblings report it
            // too; the mnemonic does.
            get { return "BCG"; }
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
            get { return "Base Composition G Length"; }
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
