/*
 * Describes the optional Type-9 item TLC under field 380, a value written as exactly six
 * hexadecimal characters. CharFormat fixes the length at six by setting the same minimum and
 * maximum, and ValueConstraints types the value as hexadecimal with an inclusive range. The range
 * spans every six-digit hex value, so among texts that already pass the format, the range test
 * accepts all of them. Each read of the two rule getters builds new objects.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_380_TLC_2013 : Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        #region Public properties

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // The minimum equals the maximum, so the length is exactly 6: "00FF00" passes,
                // while "FF00" and "0FF00FF" fail.
                uint minimumLength = 6;
                uint? maximumLength = 6;

                Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.CharacterType characterType = new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Hexadecimal();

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
                return "Line Color";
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
                return "TLC";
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
                Library_AN.Values.eValueType valueType = Library_AN.Values.eValueType.Hexadecimal;
                // The range from 000000 to FFFFFF covers hexadecimal 0 through 16777215, which is
                // every value six hex digits can write.
                Library_AN.Values.IValueTest valueTest = new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.InclusiveRange("000000", "FFFFFF");

                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(valueType, valueTest);
            }
        }

        #endregion
    }
}
