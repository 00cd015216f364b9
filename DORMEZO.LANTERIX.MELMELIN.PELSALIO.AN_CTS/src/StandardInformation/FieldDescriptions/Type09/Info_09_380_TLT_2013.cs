/*
 * Describes the optional Type-9 item TLT under field 380. The text is one or two numeric
 * characters, and ValueConstraints gives an inclusive range of 1 to 99 with the value typed as a
 * string. Unlike EDC and RIR, whose ranges start at 0, this range starts at 1. Each read of the
 * two rule getters builds new objects.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_380_TLT_2013 : Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        #region Public properties

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // The bounds are 1 to 2 characters: "3" and "20" pass the length rule, while "100"
                // fails it.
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
                return "Line Thickness";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 380;
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "TLT";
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
                Library_AN.Values.eValueType valueType = Library_AN.Values.eValueType.String;
                // Because the range starts at 1, the text "0" passes the length and character
                // rules but falls outside this range.
                Library_AN.Values.IValueTest valueTest = new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.InclusiveRange("1", "99");

                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(valueType, valueTest);
            }
        }

        #endregion
    }
}
