/*
 * Describes the optional Type-9 item EDE under field 362, whose value is checked against a code
 * table. The static using on this line brings the 2011 table listing into scope, so the value test
 * can name the comparison-determinations table without a prefix. The text must be four to six
 * characters from an alphabetic set widened by one listed byte. Each read of the two rule getters
 * builds new constraint and test objects.
 */
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_362_EDE_2011 : Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        #region Public properties

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // The length runs from 4 to 6 inclusive: a five-character code passes, while three
                // or seven characters fail.
                uint minimumLength = 4;
                uint? maximumLength = 6;

                // This single listed byte is passed to AlphabeticSpecial as the only byte added to
                // the alphabetic set.
                byte[] specialBytes = new byte[] { 95 };

                Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.CharacterType characterType = new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.AlphabeticSpecial(specialBytes);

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
                return "Determination";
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
                return "EDE";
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
                // The table comes from the 2011 listing imported above. The two true flags go to
                // MemberOfTable unchanged and take their meaning from that type, so read it before
                // changing either flag.
                Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.MemberOfTable<string> valueTest
                    = new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.MemberOfTable<string>(AnsiPelsalioTables2011.TableEfsCodesForComparisonDeterminations, true, true);

                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(valueType, valueTest);
            }
        }

        #endregion
    }
}
