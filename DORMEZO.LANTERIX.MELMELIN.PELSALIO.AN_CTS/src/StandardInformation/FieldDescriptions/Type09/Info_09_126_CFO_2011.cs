/*
 * Fixes the rules for the CBEFF format owner in field 9.126 of record type 9 under the 2011
 * layout: two digits, a mandatory condition, and one allowed value. Each getter returns a constant
 * or builds a new constraint on every read, so the class holds no state. FieldNumber is 126 here
 * and in the format type class, so the mnemonic CFO is what separates the two. The two-digit width
 * and the single value 27 agree, so the only string that can pass both checks is "27".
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
    /// Describes field 9.126, the CBEFF format owner. It is mandatory and must be exactly "27".
    /// </summary>
    public class Info_09_126_CFO_2011 : ValueDescriptions
    {
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get {
                // Exactly two digits, so "027" fails on length before the value test runs.
                return new CharacterConstraints(2, 2, new Numeric());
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
                // Plain text with no embedded quotes, matching the other 2011 descriptions in this
                // set.
                return "CBEFF format owner";
            }
        }

        public override uint FieldNumber
        {
            get {
                return 126;
            }
        }

        public override string Mnemonic
        {
            get {
                // Returned without surrounding quotes, unlike the mnemonics of the 9.012
                // subfields.
                return "CFO";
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
                // The value is compared numerically against 27. The false flag is passed to Equals
                // unchanged.
                return new ValueConstraints(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.eValueType.PositiveInteger, new Equals("27", false));
            }
        }
    }
}
