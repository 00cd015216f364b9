/*
 * Describes record type 9, field 137 (mnemonic QOM) as a mandatory non-negative integer. The value
 * has one to three Numeric characters within an inclusive range of 0 to 100. The getters hold no
 * state and build their objects anew on each read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_137_QOM_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(1, 3, new Numeric()); }
        }
        public override ValueConstraints ValueConstraints
        {
            // "100" passes at the upper edge. "101" to "999" still fit the three-character Numeric
            // format but are rejected by the range.
            get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "100")); }
        }
        public override string Mnemonic
        {
            get { return "QOM"; }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Quality Of Minutia"; }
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
