/*
 * Describes record type 9, field 138 (mnemonic REM) as a mandatory non-negative integer. The value
 * is a single Numeric character limited to an inclusive range of 0 to 2. Each member is a
 * stateless read-only override of ValueDescriptions, so callers can read them in any order.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_138_REM_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(1, 1, new Numeric()); }
        }
        public override ValueConstraints ValueConstraints
        {
            // Only "0", "1" and "2" pass. "3" through "9" fit the one-digit Numeric format but
            // fall outside this range.
            get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "2")); }
        }
        public override string Mnemonic
        {
            get { return "REM"; }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Ridge Count Extraction Mehtod"; }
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
