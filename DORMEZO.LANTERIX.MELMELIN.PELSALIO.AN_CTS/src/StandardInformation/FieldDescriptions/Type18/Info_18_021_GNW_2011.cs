/*
 * Describes field 21 of record type 18 under the mnemonic GNW. It gives a character format of
 * digits plus the full stop, with 1 and 5 passed as its numbers, and a decimal value that must
 * fall in an inclusive range between "0" and "1". All members are stateless overrides whose return
 * values are built or fixed on each read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
    /// <summary>
    /// Shares field 21 with ALP and GLR; it is the only description shown with a Decimal value
    /// type.
    /// </summary>
    public class Info_18_021_GNW_2011 : ValueDescriptions
    {
        #region Inherited Members

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints
                                CharFormat
        {
            get
            {
                // The full stop is the one character allowed beyond digits, so a value such as
                // "0.25" fits while "0,25" does not.
                byte[]      allowedSpecialChars = new byte[]
                            {
                                (byte) '.'
                            };


                // 1 and 5 precede the NumericSpecial type; "0.125" is five characters and "1" is
                // one.
                return new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(
                                1,
                                5,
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
                // Both bounds are strings, "0" and "1"; being inclusive, the range admits 0 and 1
                // themselves, so "1" and "0.5" pass.
                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(
                                Library_AN.Values.eValueType.Decimal,
                                new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.InclusiveRange(
                                    "0",
                                    "1"));
            }
        }

        public override string Mnemonic
        {
            // Separates this description from the other two field-21 descriptions.
            get { return "GNW"; }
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
            get { return "Genotype Numerical Weight"; }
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
