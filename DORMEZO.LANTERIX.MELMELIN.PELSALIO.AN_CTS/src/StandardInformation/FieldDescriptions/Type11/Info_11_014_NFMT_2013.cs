/*
 * Describes Type 11 field 14 with mnemonic NFMT, an optional value. Each getter builds and returns
 * a fresh object, so every read of CharFormat or ValueConstraints yields a new instance and no
 * state is shared between reads. Characters are of the Alphanumeric type. The value is declared
 * PositiveInteger and is checked against a regular expression held in RegExTests. The ValueTests
 * alias lets the name ValueTests.RegEx reach the test type in that namespace directly.
 */
using ValueTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{

    public class Info_11_014_NFMT_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Fully qualified because the name CharacterConstraints stands both for the imported
            // namespace in this path and for the class built here.
            get { return new CharacterConstraints(1, 5U, new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Alphanumeric()); }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The pattern and its description both come from this one RegExTests instance,
                // which is created anew on each read.
                var regexTestObj = new Tests.RegExTests();

                return new ValueConstraints(Library_AN.Values.eValueType.PositiveInteger, new ValueTests.RegEx(regexTestObj.regex_11_014_NMFT, regexTestObj.desc_11_014_NMFT));
            }
        }

        public override string Mnemonic
        {
            get { return "NFMT"; }
        }

        public override Library_AN.Enumerations.eCondition CondCode
        {
            get { return Library_AN.Enumerations.eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Numeric Format"; }

        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override uint FieldNumber
        {
            get { return 14; }
        }
    }
}
