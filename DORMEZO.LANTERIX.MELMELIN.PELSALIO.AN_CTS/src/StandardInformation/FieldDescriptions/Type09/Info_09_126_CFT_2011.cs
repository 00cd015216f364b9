/*
 * Fixes the rules for the CBEFF format type in field 9.126 of record type 9 under the 2011 layout:
 * three digits, a mandatory condition, and a small numeric range. Each getter returns a constant
 * or builds a new constraint on every read, so no state is shared. It shares field number 126 with
 * the format owner class, and the mnemonic CFT tells them apart. A value must pass both the
 * three-digit form and the range, so "0514" fails on length even though its number lies in range.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    /// <summary>
    /// Describes field 9.126, the CBEFF format type. It is mandatory and takes three digits.
    /// </summary>
    public class Info_09_126_CFT_2011 : ValueDescriptions
    {
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get {
                // Exactly three digits, which matches the width of the bounds below.
                return new CharacterConstraints(3, 3, new Numeric());
            }
        }

        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eCondition CondCode
        {
            get {
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get {
                return "CBEFF format type";
            }
        }

        public override uint FieldNumber
        {
            get {
                // Same number as the format owner, so a lookup by field number alone finds two
                // descriptions.
                return 126;
            }
        }

        public override string Mnemonic
        {
            get {
                // Plain mnemonic with no embedded quotes.
                return "CFT";
            }
        }

        public override uint RecordType
        {
            get {
                return 9;
            }
        }

        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
        {
            get {
                // Only 513, 514 or 515 pass, compared as numbers with both ends included.
                return new ValueConstraints(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.eValueType.PositiveInteger, new InclusiveRange("513", "515", false, false));
            }
        }
    }
}
