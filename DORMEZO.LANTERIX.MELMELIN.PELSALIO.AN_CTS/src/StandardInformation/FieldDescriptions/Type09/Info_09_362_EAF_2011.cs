/*
 * Describes the optional Type-9 item EAF under field 362 by overriding the value-description base
 * with fixed answers. CharFormat bounds the raw text by length and character type, and
 * ValueConstraints says how the value is typed and tested. Both of these getters build new objects
 * on every read, so callers share no state through them.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_362_EAF_2011 : Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        #region Public properties

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // A minimum of 1 rules out empty text, and the set maximum caps it at 99
                // characters; the nullable maximum type allows no cap, which the SIM description
                // uses.
                uint minimumLength = 1;
                uint? maximumLength = 99;

                // Unicode is the character type here, where the coordinate and reference items in
                // this folder use Numeric.
                Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.CharacterType characterType = new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Unicode();

                return new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(minimumLength, maximumLength, characterType);
            }
        }

        public override Library_AN.Enumerations.eCondition CondCode
        {
            get
            {
                // The condition is Optional, while the SIM description returns Dependent.
                return Library_AN.Enumerations.eCondition.Optional;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Examiner Affiliation";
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
                return "EAF";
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
                // Opaque adds no range or member list, so the only limits this class itself states
                // are the length and character bounds in CharFormat.
                Library_AN.Values.IValueTest valueTest = new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.Opaque();

                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(valueType, valueTest);
            }
        }

        #endregion
    }
}
