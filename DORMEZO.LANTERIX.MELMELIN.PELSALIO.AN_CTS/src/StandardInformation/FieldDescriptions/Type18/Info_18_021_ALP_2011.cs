/*
 * Describes field 21 of record type 18 under the mnemonic ALP. The character format allows digits
 * plus the comma and full stop, with 3 and 9 passed as its numbers, and the value is a string
 * checked by a Complex test. The overrides keep no state; the byte array and the constraint
 * objects are created again on each read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
    /// <summary>
    /// Shares field 21 with GLR and GNW; unlike them, its value test is Complex.
    /// </summary>
    public class Info_18_021_ALP_2011 : ValueDescriptions
    {
        #region Inherited Members

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints
                                CharFormat
        {
            get
            {
                // Each char is cast to byte, giving its single-byte code; only ',' and '.' are
                // added to the digits the NumericSpecial type receives.
                byte[]      allowedSpecialChars = new byte[]
                            {
                                (byte) ',',
                                (byte) '.'
                            };


                // 3 and 9 are passed ahead of the NumericSpecial type; for example "12,13" is five
                // characters, using digits and one comma.
                return new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(
                                3,
                                9,
                                new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.
                                    NumericSpecial(
                                    allowedSpecialChars));
            }
        }

        public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints
                                ValueConstraints
        {
            get
            {
                // The value is typed as String rather than a number, since its characters include
                // ',' and '.', and the Complex test takes no arguments here.
                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(Library_AN.Values.eValueType.String,
                                                                                                   new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.Complex());
            }
        }

        public override string Mnemonic
        {
            // Separates this description from GLR and GNW, which also report field 21.
            get { return "ALP"; }
        }

        #endregion Inherited Members

        #region Informational Members

        public override Library_AN.Enumerations.eCondition
                                CondCode
        {
            get { return Library_AN.Enumerations.eCondition.Mandatory; }
        }

        public override string
                                ContentDescription
        {
            get { return "Allele Pair"; }
        }

        public override uint
                                FieldNumber
        {
            get { return 21; }
        }

        public override uint
                                RecordType
        {
            get { return 18; }
        }

        #endregion Informational Members
    }
}
