/*
 * Describes the optional Type-9 item RPS under field 373. The raw text is 11 to 1188 characters of
 * digits plus two listed extra bytes, and the value is typed as a string and given a Complex test.
 * The 2013 description inherits from this class and overrides only CharFormat, so changes to the
 * other members here also change the 2013 rules. Each read of the two rule getters builds new
 * objects.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_373_RPS_2011 : Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        #region Public properties

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // A minimum of 11 applies to the 2011 rules only; the 2013 subclass lowers it to 7
                // and keeps the 1188 maximum.
                uint minimumLength = 11;
                uint? maximumLength = 1188;

                // These two listed bytes widen the numeric set through NumericSpecial, and the
                // 2013 subclass repeats the same pair.
                byte[] allowedBytes = new byte[] { 44, 45 };

                Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.CharacterType characterType = new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.NumericSpecial(allowedBytes);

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
                return "EFS Ridge Path Segments";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 373;
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "RPS";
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
                // Complex adds no range or member list here; any further checking of the value is
                // left to that test type.
                Library_AN.Values.IValueTest valueTest = new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.Complex();

                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(valueType, valueTest);
            }
        }

        #endregion
    }
}
