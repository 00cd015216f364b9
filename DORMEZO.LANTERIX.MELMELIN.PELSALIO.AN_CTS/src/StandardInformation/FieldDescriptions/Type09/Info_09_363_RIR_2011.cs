/*
 * Describes the optional Type-9 item RIR under field 363 as fixed overrides of the
 * value-description base. The text is one or two numeric characters, and the value is typed as an
 * integer and tested against the inclusive range 0 to 99. These limits match the EDC item under
 * field 362: two digits reach at most 99, so any text that passes the length rule also passes the
 * range. Each read of the two rule getters builds new objects.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_363_RIR_2011 : Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        #region Public properties

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // The bounds are 1 to 2 characters: "5" and "12" pass, while "123" fails on
                // length.
                uint minimumLength = 1;
                uint? maximumLength = 2;

                Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.CharacterType characterType = new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Numeric();

                return new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(minimumLength, maximumLength, characterType);
            }
        }

        public override Library_AN.Enumerations.eCondition CondCode
        {
            get
            {
                return Library_AN.Enumerations.eCondition.Optional;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Rotation IDC Reference";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 363;
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "RIR";
            }
        }

        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }

        public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                Library_AN.Values.eValueType valueType = Library_AN.Values.eValueType.Integer;
                // Both ends are included: 0 and 99 are accepted.
                Library_AN.Values.IValueTest valueTest = new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.InclusiveRange("0", "99");

                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(valueType, valueTest);
            }
        }

        #endregion
    }
}
