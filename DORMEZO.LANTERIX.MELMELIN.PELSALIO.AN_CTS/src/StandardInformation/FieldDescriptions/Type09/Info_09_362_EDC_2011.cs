/*
 * Describes the optional Type-9 item EDC under field 362 as fixed overrides of the
 * value-description base. The text is limited to one or two numeric characters, and the value is
 * typed as an integer and tested against the inclusive range 0 to 99. The two limits agree: at
 * most two digits can only reach 99, so any text that passes the length rule also falls inside the
 * range. Each read of the two rule getters builds new objects.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_362_EDC_2011 : Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        #region Public properties

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // The bounds are 1 to 2 characters: "7" and "42" pass, while "100" fails with
                // three.
                uint minimumLength = 1;
                uint? maximumLength = 2;

                // Numeric is the character type, so signs and separators are not among the listed
                // characters here, unlike the ROR description, which adds an extra byte.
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
                return "IDC Reference";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 362;
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "EDC";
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
                // Both ends are included and are given as text, so 0 and 99 are in range.
                Library_AN.Values.IValueTest valueTest = new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.InclusiveRange("0", "99");

                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(valueType, valueTest);
            }
        }

        #endregion
    }
}
