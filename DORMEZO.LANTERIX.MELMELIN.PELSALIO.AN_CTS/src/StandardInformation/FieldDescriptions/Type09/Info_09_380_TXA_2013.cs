/*
 * Describes the optional Type-9 item TXA under field 380. The value is an integer of one to five
 * numeric characters and is tested against the inclusive range 0 to 99999. The length cap and the
 * range agree, because five digits reach at most 99999. TXB, TYA and TYB in this folder repeat
 * exactly these rules, so a change to the bounds here leaves those three out of step unless they
 * change too. Each read of the two rule getters builds new objects.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_380_TXA_2013 : Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        #region Public properties

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // The bounds are 1 to 5 characters: "0" and "12345" pass, while "100000" fails
                // with six.
                uint minimumLength = 1;
                uint? maximumLength = 5;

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
                return "X Coordinate Point A";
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
                return "TXA";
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
                // Both ends are included, so 0 and 99999 are accepted, and 99999 is the largest
                // five-digit value.
                Library_AN.Values.IValueTest valueTest = new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.InclusiveRange("0", "99999");

                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(valueType, valueTest);
            }
        }

        #endregion
    }
}
