/*
 * Describes record type 9, field 137 (mnemonic MYC) as a mandatory positive integer. The value has
 * one to five Numeric characters within an inclusive range of 1 to 99999. Its constraints are the
 * same as the MXC description's, so a change to one usually needs checking against the other.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_137_MYC_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(1, 5, new Numeric()); }
        }
        public override ValueConstraints ValueConstraints
        {
            // With a lower bound of 1, "0" is rejected although it is a valid Numeric string.
            // "99999" passes at the top edge.
            get { return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "99999")); }
        }
        public override string Mnemonic
        {
            get { return "MYC"; }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Y Coordinate"; }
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
