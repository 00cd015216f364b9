/*
 * Describes record type 9, field 138 (mnemonic FI1) as a mandatory non-negative integer of exactly
 * one Numeric character. Its value test is an equality check against "0". It shares field number
 * 138 with the REM description and differs in Mnemonic and rules.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_138_FI1_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(1, 1, new Numeric()); }
        }
        public override ValueConstraints ValueConstraints
        {
            // Equals("0") admits only the string "0". Any other single digit, such as "1", passes
            // the Numeric character check but fails here.
            get { return new ValueConstraints(eValueType.NonNegativeInteger, new Equals("0")); }
        }
        public override string Mnemonic
        {
            get { return "FI1"; }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Filler 1"; }
        }
        public override uint FieldNumber
        {
            get { return 138; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
    }
}
