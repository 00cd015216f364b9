/*
 * Describes field 17 of record type 18 under the mnemonic BCT, with a numeric character format, a
 * positive-integer value rule, a mandatory condition, a description and the field and record
 * numbers. Each property is a stateless override that builds or returns its value on every read,
 * so it can be queried repeatedly in any order.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
    /// <summary>
    /// One of four field-17 descriptions that are identical apart from Mnemonic and
    /// ContentDescription.
    /// </summary>
    public class Info_18_017_BCT_2011 : ValueDescriptions
    {
        #region Inherited Members

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints
                                CharFormat
        {
            get
            {
                // Built anew each time it is read; 1 and 2 are passed before the Numeric character
                // type.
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
                // GreaterThan receives "0" as a string, matched with the PositiveInteger value
                // type.
                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(
                                Library_AN.Values.eValueType.PositiveInteger,
                                new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.GreaterThan(
                                    "0"));
            }
        }

        public override string Mnemonic
        {
            // Shares field 17 and record 18 with BCA, BCC and BCG, so this mnemonic is what
            // distinguishes it.
            get { return "BCT"; }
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
            get { return "Base Composition T Length"; }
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
