/*
 * Describes record type 9, field 137 (mnemonic MAV) as a mandatory non-negative integer. The value
 * has one to three Numeric characters within an inclusive range of 0 to 179. Like the other
 * descriptions numbered 137, it is distinguished only by its Mnemonic and its rules.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_137_MAV_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(1, 3, new Numeric()); }
        }
        public override ValueConstraints ValueConstraints
        {
            // "179" passes at the upper edge. "180" through "999" fit the three-digit Numeric
            // format but fail the range, so the range test, not the length, sets the real limit.
            get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "179")); }
        }
        public override string Mnemonic
        {
            get { return "MAV"; }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Minutia Angle"; }
        }
        public override uint FieldNumber
        {
            get { return 137; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
    }
}
