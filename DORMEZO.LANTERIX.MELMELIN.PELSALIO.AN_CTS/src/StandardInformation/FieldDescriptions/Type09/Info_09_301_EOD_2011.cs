/*
 * Describes the mandatory EOD item, field 301 of record type 9, whose content is a signed whole
 * number. CharFormat admits one to four characters of digits and hyphen-minus. ValueConstraints
 * then requires an integer from -179 through 180. Both limits hold together, and the
 * four-character cap is exactly what the lowest value, -179, needs.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    /// <summary>
    /// ANSI/PELSALIO-MELMELIN 1-2011 Update: 9.301 EOD Field
    /// </summary>
    public class Info_09_301_EOD_2011 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
         public override PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // Hyphen-minus is the only extra character, so a leading plus sign is not in the
                // set. -179 takes four characters, which is the maximum.
                return new CharacterConstraints(1, 4, new NumericSpecial(new byte[] { ((byte)CharacterUtilities.HyphenMinus) }));
            }

        }
        public override PELSALIO.Library_AN.Enumerations.eCondition CondCode
        {
            get
            {
                return PELSALIO.Library_AN.Enumerations.eCondition.Mandatory;
            }

        }
        public override string ContentDescription
        {
            get
            {
                return "direction";
            }

        }
        public override uint FieldNumber
        {
            get
            {
                return 301;
            }

        }
        public override string Mnemonic
        {
            get
            {
                return "EOD";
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
                // The bounds -179 and 180 give 360 distinct whole values. -180 is outside the
                // range even though it would fit in four characters.
                return new ValueConstraints(eValueType.Integer,
                                        new InclusiveRange("-179", "180"));
            }

        }
    }
}
