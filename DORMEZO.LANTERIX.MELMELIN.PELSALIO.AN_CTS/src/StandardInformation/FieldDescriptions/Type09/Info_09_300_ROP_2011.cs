/*
 * Describes the optional ROP item of field 300 in record type 9, whose rules come from two
 * overridden getters of ValueDescriptions. CharFormat allows 1 to 1188 characters drawn from
 * digits, comma and hyphen-minus. ValueConstraints pairs a positive-integer type with a Complex
 * test rather than a range or a table. The remaining getters return fixed identifiers, and
 * Info_09_300_ROP_2013 inherits all of them, changing only the minimum length.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    /// <summary>
    /// page 44, ANSI/PELSALIO MELMELIN 2011 Update 9.300 ROP Field
    /// </summary>
    public class Info_09_300_ROP_2011 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
         public override PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // The extra characters are passed as single bytes: the comma is cast directly and
                // hyphen-minus comes from CharacterUtilities. Any other punctuation, such as a
                // space or a plus sign, is outside the listed set.
                return new CharacterConstraints(1, 1188, new NumericSpecial(new byte[] { ((byte)','), ((byte)CharacterUtilities.HyphenMinus) }));
            }

        }
        public override PELSALIO.Library_AN.Enumerations.eCondition CondCode
        {
            get
            {
                return PELSALIO.Library_AN.Enumerations.eCondition.Optional;
            }

        }
        public override string ContentDescription
        {
            get
            {
                return "ROI polygon";
            }

        }
        public override uint FieldNumber
        {
            get
            {
                return 300;
            }

        }
        public override string Mnemonic
        {
            get
            {
                return "ROP";
            }

        }
        public override uint RecordType
        {
            get
            {
                return 9;
            }

        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // No numeric range or table is given here; any checking of the content is left to
                // Complex.
                return new ValueConstraints(eValueType.PositiveInteger,
                                    new Complex());
            }

        }
    }
}
