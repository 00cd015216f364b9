using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    /// <summary>
    /// Describes subfield ELN of record type 9, field 362, told apart from the other field 362
    /// classes by its mnemonic.
    /// </summary>
    public class Info_09_362_ELN_2011 : Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        #region Public properties

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // The value must be 1 to 40 Unicode characters, matching EFN, while EAF in the
                // same field allows up to 99. An empty value is below the minimum.
                uint minimumLength = 1;
                uint? maximumLength = 40;

                Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.CharacterType characterType = new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Unicode();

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
                return "Examiner Last Name";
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
                return "ELN";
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
                // With an Opaque test and no range or list, length and character type are the only
                // concrete limits set here.
                Library_AN.Values.IValueTest valueTest = new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.Opaque();

                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(valueType, valueTest);
            }
        }

        #endregion
    }
}
