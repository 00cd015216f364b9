/*
 * Describes record type 9, field 133 (mnemonic FVW) as a mandatory non-negative integer. The value
 * has one or two Numeric characters and must fall within an inclusive range of 0 to 15. Each
 * member is a stateless read-only override of ValueDescriptions, so no call order matters.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_133_FVW_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(1, 2, new Numeric()); }
        }
        public override ValueConstraints ValueConstraints
        {
            // The range bounds are passed as strings. "7" passes and "15" passes at the upper
            // edge. "16" fits the two-digit Numeric format but falls outside the range.
            get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "15")); }
        }
        public override string Mnemonic
        {
            get { return "FVW"; }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "M1 Finger View"; }
        }
        public override uint FieldNumber
        {
            get { return 133; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
    }
}
