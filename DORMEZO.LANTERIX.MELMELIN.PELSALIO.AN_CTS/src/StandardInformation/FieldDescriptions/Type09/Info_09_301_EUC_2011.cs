/*
 * Describes the optional EUC item, field 301 of record type 9, by overriding the metadata getters
 * of ValueDescriptions with constant values. The raw text must be one to three digits, and the
 * value a non-negative integer from 0 through 180. It names eValueType through its full namespace
 * path, so no using directive for the Values namespace is needed.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_301_EUC_2011 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        public override PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // Three digits are enough for the largest value, 180. No sign character is
                // allowed, which matches the non-negative range.
                return new CharacterConstraints(1, 3, new Numeric());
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
                return "uncertainty";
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
                return "EUC";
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
                // Both ends are included, so 0 and 180 pass. 181 fails even though it also has
                // three digits.
                return new ValueConstraints(PELSALIO.Library_AN.Values.eValueType.NonNegativeInteger,
                                        new InclusiveRange("0", "180"));
            }

        }
    }
}
