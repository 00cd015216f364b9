/*
 * Describes the optional SGP item, field 302 of record type 9, with the same text and value rules
 * as the ROP item of field 300. CharFormat allows 1 to 1188 characters of digits, comma and
 * hyphen-minus. ValueConstraints pairs PositiveInteger with a Complex test instead of a range.
 * Info_09_302_SGP_2013 inherits everything here and raises only the minimum length.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    /// <summary>
    /// page 44, ANSI/PELSALIO MELMELIN 1.2007 Update 2009 9.302.05 SGP - Field
    /// </summary>
    public class Info_09_302_SGP_2011 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        public override PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // Comma and hyphen-minus are the only characters admitted besides digits. The 1188
                // cap is the same one the ROP description uses.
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
                return "segment polygon";
            }

        }
        public override uint FieldNumber
        {
            get
            {
                return 302;
            }

        }
        public override string Mnemonic
        {
            get
            {
                return "SGP";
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
                // No bounds or table are given here; further checks of the content belong to
                // Complex.
                return new ValueConstraints(eValueType.PositiveInteger,
                                    new Complex());
            }

        }
    }
}
