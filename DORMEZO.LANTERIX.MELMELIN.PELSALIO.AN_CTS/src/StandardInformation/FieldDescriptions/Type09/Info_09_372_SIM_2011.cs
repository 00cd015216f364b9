/*
 * Describes the Type-9 item SIM under field 372. It is the only item in this group whose condition
 * is Dependent rather than Optional. CharFormat requires at least eight Base64 characters with no
 * upper length bound, and ValueConstraints types the value as a string with an Opaque test. That
 * leaves length and character set as the only limits this class states. Each read of the two rule
 * getters builds new objects.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_372_SIM_2011 : Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        #region Public properties

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                uint minimumLength = 8;
                // The maximum is null rather than a number, so this is the one description here
                // that leaves the length without a cap.
                uint? maximumLength = null;

                // Base64 replaces the numeric and alphabetic types used by the other items.
                Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.CharacterType characterType = new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Base64();

                return new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(minimumLength, maximumLength, characterType);
            }
        }

        public override Library_AN.Enumerations.eCondition CondCode
        {
            get
            {
                // Dependent replaces the Optional condition that the other items return.
                return Library_AN.Enumerations.eCondition.Dependent;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "EFS Skeletonized Image";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 372;
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "SIM";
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
                Library_AN.Values.IValueTest valueTest = new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.Opaque();

                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(valueType, valueTest);
            }
        }

        #endregion
    }
}
