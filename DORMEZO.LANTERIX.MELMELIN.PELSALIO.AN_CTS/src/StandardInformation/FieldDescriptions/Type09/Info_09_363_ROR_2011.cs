/*
 * Describes the optional Type-9 item ROR under field 363, an integer limited to the inclusive
 * range -179 to 180. CharFormat allows one to four characters drawn from digits plus one listed
 * extra byte, and ValueConstraints applies the range test. The length cap and the range are sized
 * together, so changing the range may also need a new length or byte list. Each read of the two
 * rule getters builds new objects.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_363_ROR_2011 : Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        #region Public properties

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                uint minimumLength = 1;
                // The longest range end as text is "-179" with four characters, so four is the
                // cap; "180" needs three.
                uint? maximumLength = 4;

                // This single listed byte is added to the numeric set through NumericSpecial.
                byte[] specialBytes = new byte[] { 45 };

                Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.CharacterType characterType = new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.NumericSpecial(specialBytes);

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
                return "Relative Overall Rotation";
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
                return "ROR";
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
                // The range from -179 to 180 with both ends included holds 180 - (-179) + 1 = 360
                // integers, so 180 is accepted and -180 is rejected.
                Library_AN.Values.IValueTest valueTest = new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.InclusiveRange("-179", "180");

                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(valueType, valueTest);
            }
        }

        #endregion
    }
}
