/*
 * Describes record 99, field 100 under mnemonic HDV: a mandatory four-digit string whose value
 * must equal "0101". AllowLeadingZeros returns true, which fits the expected value's leading zero.
 * Getters are constants or fresh objects.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type99
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

    public class Info_99_100_HDV_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // The width 4, 4 matches the four characters of "0101".
            get { return new CharacterConstraints(4, 4, new Numeric()); }
        }

        public override ValueConstraints ValueConstraints
        {
            // Typed as String rather than an integer type, so the comparison value keeps its
            // leading 0; the false flag is passed to Equals as given.
            get { return new ValueConstraints(eValueType.String, new Equals("0101", false)); }
        }

        public override string Mnemonic
        {
            get { return "HDV"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "CBEFF Header Version"; }
        }

        public override uint RecordType
        {
            get { return 99; }
        }

        public override uint FieldNumber
        {
            get { return 100; }
        }

        public override bool AllowLeadingZeros
        {
            // True here since the single accepted value starts with 0.
            get { return true; }
        }
    }
}
