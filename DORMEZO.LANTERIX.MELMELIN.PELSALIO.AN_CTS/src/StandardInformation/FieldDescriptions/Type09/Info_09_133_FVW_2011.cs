/*
 * Fixes the rules for the finger view in field 9.133 of record type 9 under the 2011 layout: one
 * or two digits, a mandatory condition, and a range of 0 to 15. Each getter returns a constant or
 * builds a new constraint on every read, so the class holds no state. The length limit and the
 * range overlap: every value in range fits in two digits, and the range rejects two-digit values
 * above 15 such as "99".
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
    /// Describes field 9.133, the finger view. It is mandatory and takes one or two digits.
    /// </summary>
    public class Info_09_133_FVW_2011 : ValueDescriptions
    {
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get {
                // One or two digits, so "015" fails on length.
                return new CharacterConstraints(1, 2, new Numeric());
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
                // Returned as it stands; this text differs from the mnemonic FVW below.
                return "M1 Finger View";
            }
        }

        public override uint FieldNumber
        {
            get {
                return 133;
            }
        }

        public override string Mnemonic
        {
            get {
                return "FVW";
            }
        }

        public override uint RecordType
        {
            get {
                // Record type 9, the same as every other description shown here.
                return 9;
            }
        }

        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
        {
            get {
                // Only 0 to 15 inclusive pass, compared as alphanumeric text, so "16" fails.
                return new ValueConstraints(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.eValueType.String, new InclusiveRange("0", "15", false, false));
            }
        }
    }
}
